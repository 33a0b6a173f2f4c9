/*
 * Handles a star on the rating prompt: a click shows that many filled stars and hides the matching
 * empty ones. Half a second later it logs the rating event, opens the store page for the current
 * build type and destroys the prompt.
 */
using UnityEngine;
using System;

public class RateUsContoller : MonoBehaviour {
		private GameObject filledStarsPanel;
		private GameObject emptyStarsPanel;
		// Use this for initialization
		void Start () {
			filledStarsPanel = GameObject.Find ("FilledStars");
			emptyStarsPanel = GameObject.Find ("EmptyStars");
		}
		
		// Update is called once per frame
		void Update () {
		
		}

		public void BtnOnClick () {



				// The star count is the last character of this object's name, so an object named
				// Star4 fills Image1 through Image4.
				int starCount = (int)Char.GetNumericValue (name [name.Length - 1]);
				for (int i = 1; i <= starCount; i++) {
						filledStarsPanel.transform.FindChild ("Image" + i).gameObject.SetActive (true);
				}

				for (int i = 1; i <= starCount; i++) {
						emptyStarsPanel.transform.FindChild ("Image" + i).gameObject.SetActive (false);
				}

				Invoke ("RateUs", 0.5f);
		Variables.neverRateUs = true;
		}

		private void RateUs()
		{
		SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Rate");
		if (UserPrefs.isAmazonBuild) {
						Application.OpenURL ("amzn://apps/android?p=com.brilaro.sled.dog.racing");
				} else {
						Application.OpenURL ("market://details?id=com.brilaro.sled.dog.racing");
				}
				
				UserPrefs.isRatesUS = true;
				Destroy (GameObject.FindWithTag ("RateUs"));
		}

		private void sendRateUsCall()
		{
			Debug.Log("sendRateUsCall");
			Application.OpenURL ("market://details?id=com.brilaro.sled.dog.racing");
		}
}
