/*
 * The first Awake that finds StaticVariables.onlyOnce false copies the device's memory, graphics
 * memory and shadow support into StaticVariables. Menu requests become a click sound, a new store
 * menu or the next level. When Billing.Purchase answers true, every horse is unlocked and saved,
 * and the thank-you menu appears.
 */
using UnityEngine;

public class GameManager : SingeltonBase<GameManager> {
	public enum SoundState { NONE, BUTTONCLICKSOUND }
	public enum GameState { STORE, GAMEPLAY }

	void Awake () {
		// The device's values are read once, when the game starts.
		if(!StaticVariables.onlyOnce)
		{
			StaticVariables.onlyOnce = true;
			StaticVariables.SystemMemorySize = SystemInfo.systemMemorySize;
			StaticVariables.videoGraphicsMemorySize = SystemInfo.graphicsMemorySize;
			StaticVariables.supportShadows = SystemInfo.supportsShadows;
		}
	}

	public void ChangeState(SoundState sound, GameState state) {
		if(sound == SoundState.BUTTONCLICKSOUND)
		{
			SingeltonBase<SoundManager>.Instance.playButtonClickSound();
		}
		if(state == GameState.STORE)
		{
			Instantiate(Resources.Load("uGUIMenus/StoreMenu"));
		}
		else if(state == GameState.GAMEPLAY)
		{
			// The race level follows the loading screen's.
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}

	public void PurchasePackage(string productId) {
		// When the purchase returns false, nothing is unlocked, saved or shown.
		if(Billing.Purchase(productId))
		{
			for(int i=0;i<UserPrefs.playerUnlockArray.Length;i++)
			{
				UserPrefs.playerUnlockArray[i] = true;
			}
			UserPrefs.Save();
			Instantiate(Resources.Load("uGUIMenus/LevelThankyou"));
		}
	}
}
