/*
 * Keeps the player's progress in static fields shared by the scripts. Save writes only totalCoins
 * and one 0-or-1 key per horse, named playerUnlock plus the index (playerUnlock1 for the second
 * horse), then flushes PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// The player's saved state.
/// </summary>
public class UserPrefs {
	public static int totalCoins;
	public static int totalGems;
	public static int playerID;
	public static int currentLevel;
	public static bool[] playerUnlockArray = {true, false, false, false, false};
	public static bool isIgnoreAds;
	public static bool isAmazonBuild;
	public static bool isRatesUS;

	public static void Save () {
		PlayerPrefs.SetInt("totalCoins", totalCoins);
		for(int i=0;i<playerUnlockArray.Length;i++)
		{
			PlayerPrefs.SetInt("playerUnlock"+i, playerUnlockArray[i] ? 1 : 0);
		}
		PlayerPrefs.Save();
	}
}
