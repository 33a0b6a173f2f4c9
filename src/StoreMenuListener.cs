/*
 * Writes UserPrefs' coin and gem totals into the store's two texts on each call.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreMenuListener : MonoBehaviour {
	public Text coinsText;
	public Text gemsText;

	public void UpdateCoinsGems() {
		coinsText.text = UserPrefs.totalCoins.ToString();
		gemsText.text = UserPrefs.totalGems.ToString();
	}
}
