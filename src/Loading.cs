/*
 * Sets up the loading screen when the component wakes. In scenes at build index 1 or 2 it
 * cross-fades its child texts and images, shows the ad image unless ads are ignored, hides the
 * begin button and stops the run, walk and fast-run sounds. Clicking begin switches the game to
 * gameplay.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {

	private Image[] Images;
	private Text[] Texts;
	public Image AdsImage;
	public GameObject loadingPanel;
	public GameObject beginBtn;

	private AsyncOperation loadingOperation;
	/// <summary>
	/// This class only stores the operation for other code; nothing here sets or reads it.
	/// </summary>
	public AsyncOperation LoadingOperation {
		get {
			return this.loadingOperation;
		}
		set {
			this.loadingOperation = value;
		}
	}

	void Awake () {
		if(Application.loadedLevel == 1 || Application.loadedLevel == 2) {
			this.Images = this.GetComponentsInChildren<Image>();
			this.Texts = this.GetComponentsInChildren<Text>();

			SingeltonBase<FadeInOut>.Instance.CrossFade(this.Texts,this.Images,0.0f, 0.0f);
			SingeltonBase<FadeInOut>.Instance.CrossFade(this.Texts,this.Images,1.0f,1f / 100f);
		}

		if(UserPrefs.isIgnoreAds){
			AdsImage.enabled = false;
		}else{
			AdsImage.enabled = true;
		}

		beginBtn.SetActive(false);

		SingeltonBase<SoundManager>.Instance.stopRunSound();
		SingeltonBase<SoundManager>.Instance.stopWalkSound();
		SingeltonBase<SoundManager>.Instance.stopFastRunSound();

	}

	void Update () {
	
	}


	public void onBeginBtnClick(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.NONE, GameManager.GameState.GAMEPLAY);
	}



}
