/*
 * Runs the purchase popup for the selected player. A yes press spends coins to unlock
 * UserPrefs.playerID, saves, and makes the player-selection menu's PlayerBuyController redraw
 * itself. Any other press just closes the popup. It can also start an in-app package purchase,
 * chosen by how many players are unlocked, or switch to the store state.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyPopUpController : MonoBehaviour {

	private string coinsUnlockText =string.Empty;
	private string inAppUnlockText = "0.99$";
	public Text buyText;
	private bool isSourcePlayBtn;
	public Image coinsSprite;

	private Camera ParticlesCamera;

	public bool IsSourcePlayBtn {
		get {
			return isSourcePlayBtn;
		}
		set {
			isSourcePlayBtn = value;
		}
	}

	// Use this for initialization
	void Start () {
		ParticlesCamera=GameObject.Find("ParticleCamera").GetComponent<Camera>();
		GetComponent<Canvas>().worldCamera=ParticlesCamera;
	}

	public void onBtnClick(GameObject sender)
	{
		if(sender.name.Equals("btn_Yes"))
		{
			// The price is looked up by player index; with 100 coins and a price of 150, the
			// out-of-coins menu is shown and nothing changes.
			if(UserPrefs.totalCoins >= Constants.PLAYER_PRICES[UserPrefs.playerID])
			{
				//Play Effect
				GameObject.FindWithTag("Referrer").GetComponent<ReferenceScript>().InstantiateEffect();
				
				UserPrefs.totalCoins -= Constants.PLAYER_PRICES[UserPrefs.playerID];
				UserPrefs.playerUnlockArray[UserPrefs.playerID] = true;
				
				UserPrefs.Save();
				// Event names use a 1-based number, so playerID 0 logs Unlock1.
				SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Unlock"+(UserPrefs.playerID+1));
				PlayerBuyController buyCont= GameObject.FindGameObjectWithTag("PlayerSelectionMenu").GetComponent<PlayerBuyController>();
				// These refreshes run after the unlock flag and coin total are updated, so the
				// panels reflect the new saved state.
				buyCont.setBuyPanel();
				buyCont.setTotalCoins();
				buyCont.setUpgradePanel();
				destroyBuyMenu();


				// Set by whoever opened the popup; when true, the menu advances after the unlock.
				if(isSourcePlayBtn)
				{
					SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
				}

			}
			else{
				Instantiate(Resources.Load("uGUIMenus/LevelOutOfCoins"));
			}
		}
		else{
			destroyBuyMenu();
		}
	}



	void destroyBuyMenu(){
		// Destroys whatever object carries the BuyPopup tag, which need not be this component's
		// own object.
		Destroy(GameObject.FindWithTag("BuyPopup"));
	}


	public void purchasePackage()
	{
		int count=0;
		for(int i=0;i<UserPrefs.playerUnlockArray.Length;i++)
		{
			if(UserPrefs.playerUnlockArray[i])
			{
				count++;
			}
		}
		// More than one unlocked player selects the second package id; a count of one or zero
		// selects the first.
		if(count>1)
		{
			SingeltonBase<GameManager>.Instance.PurchasePackage("com.brilaro.horse.racing.derby2016.package2");
		}
		else{
			SingeltonBase<GameManager>.Instance.PurchasePackage("com.brilaro.horse.racing.derby2016.package1");
		}
	}

	public void onStoreBtnClick(){
		SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Store");
		Resources.UnloadUnusedAssets();
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.STORE);
		Destroy(this.gameObject);
	}
}
