/*
 * Mirrors UserPrefs in the player-selection UI. Whether the current player is unlocked decides
 * which controls show: the buy panel with its coin price and the unlock-all button, or the play
 * button and the upgrade panel. The coin label shows the total. BuyPopUpController calls
 * setBuyPanel, setTotalCoins and setUpgradePanel after a purchase so the screen matches the saved
 * state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class PlayerBuyController : MonoBehaviour {
	#region Public Fields
	public GameObject[] playerButtons;
	public GameObject buyPanel;
	public GameObject upgradePanel;
	public Text playerPrice;
	public Text totalCoins;
	[HideInInspector]
	private string coinsUnlockText =string.Empty;
	string inAppUnlockText = "$0.99";


	public Text playerUnlockText;
	public Image coinsSprite;
	public Image Coin;
	public GameObject playBtn;
	public GameObject unlockAllBtn;

	#endregion
	#region Private Fields


	#endregion
	// Use this for initialization
	void Start () {
		coinsUnlockText=Constants.PLAYER_PRICES[UserPrefs.playerID].ToString();
		setBuyPanel();
		setTotalCoins();
	}
	
	public void setButtonsStatus()
	{
		// Assumes playerButtons has at least as many entries as the unlock array; each button's
		// first child is shown only for locked players.
		for(int i=0;i<UserPrefs.playerUnlockArray.Length;i++)
		{
			if(UserPrefs.playerUnlockArray[i])
			{
				playerButtons[i].transform.GetChild(0).gameObject.SetActive(false);
			}
			else{
				playerButtons[i].transform.GetChild(0).gameObject.SetActive(true);
			}
		}
	}
	public void setBuyPanel()
	{
			if(UserPrefs.playerUnlockArray[UserPrefs.playerID])
			{
				buyPanel.SetActive(false);
				playBtn.SetActive(true);
				unlockAllBtn.SetActive(false);
			
			}
			else
			{
				// The price text is rebuilt on every call, because playerID may differ from its
				// value at Start.
				coinsUnlockText=Constants.PLAYER_PRICES[UserPrefs.playerID].ToString();
				buyPanel.SetActive(true);
				playerUnlockText.text=coinsUnlockText;
				coinsSprite.enabled=true;
				playBtn.SetActive(false);
				unlockAllBtn.SetActive(true);
			}
	}
	public void setUpgradePanel()
	{
		if(UserPrefs.playerUnlockArray[UserPrefs.playerID])
		{
			upgradePanel.SetActive(true);
		}
		else
		{
			upgradePanel.SetActive(false);
		}
	}

	public void setTotalCoins()
	{
		totalCoins.text=UserPrefs.totalCoins.ToString();
	}


}
