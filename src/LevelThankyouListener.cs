/*
 * On wake, refreshes the store menu's coin and gem counts if a store menu exists; the OK button
 * destroys the LevelThankyou-tagged panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelThankyouListener : MonoBehaviour {

	private void Awake(){
		if (GameObject.FindGameObjectWithTag("StoreMenu"))
		{
			GameObject.FindGameObjectWithTag("StoreMenu").GetComponentInChildren<StoreMenuListener>().UpdateCoinsGems();
		}
	}
	public void OnOkBtnClick ()
	{
		Destroy (GameObject.FindWithTag ("LevelThankyou"));
	}
}
