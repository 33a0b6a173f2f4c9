// The start: does Unity's part for each scene, clicks as the player would, and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// The saved progress: 300 coins, and the second horse picked, still locked.
UserPrefs.totalCoins = 300;
// Index 1 is the second horse: its price is Constants.PLAYER_PRICES[1] = 500, and
// UserPrefs.playerUnlockArray starts with it locked.
UserPrefs.playerID = 1;

Say("== Menu (level 0): horse selection and the buy popup");
// Application.LoadLevel(0) inside Scenes.Menu first destroys anything in the scene, then the
// menu's scripts get Awake and Start.
PlayerBuyController menu = Scenes.Menu();
menu.setButtonsStatus();
menu.setUpgradePanel();
Panels();
BuyPopUpController popup = Object.FindObjectOfType<BuyPopUpController>();
Say("popup drawn by " + popup.GetComponent<Canvas>().worldCamera.name);
// With 300 coins, the price of 500 is not covered.
popup.onBtnClick(GameObject.Find("btn_Yes"));
Say($"btn_Yes: out of coins {Open("LevelOutOfCoins(Clone)")}, coins {UserPrefs.totalCoins}");
UserPrefs.totalCoins += 500;
popup.onBtnClick(GameObject.Find("btn_Yes"));
Say($"btn_Yes with 800: saved coins {PlayerPrefs.GetInt("totalCoins")}, unlock {PlayerPrefs.GetInt("playerUnlock1")}, effect {Open("UnlockEffect(Clone)")}, popup {Open("BuyPopup")}, level menu {GameObject.Find("LevelSelectionMenu").activeSelf}");
Panels();

Say("== Menu again: unlock package, store, thank-you");
// Reloading level 0 destroys every object of the last scene, so the popup is looked up again below
// rather than reused.
Scenes.Menu();
popup = Object.FindObjectOfType<BuyPopUpController>();
// Billing.paid is never set here, so Billing.Purchase returns false.
popup.purchasePackage();
Say($"horses unlocked {UserPrefs.playerUnlockArray.Count(unlocked => unlocked)}, thank-you {Open("LevelThankyou(Clone)")}");
popup.onStoreBtnClick();
Say($"click {SingeltonBase<SoundManager>.Instance.buttonClickSound.isPlaying}, store {Open("StoreMenu(Clone)")}, popup {Open("BuyPopup")}");
UserPrefs.totalGems = 12;
Scenes.ThankYou();
Say("thank-you: store shows " + string.Join(", ", GameObject.Find("StoreMenu").GetComponentsInChildren<Text>().Select(t => t.text)));
Object.FindObjectOfType<LevelThankyouListener>().OnOkBtnClick();
Say($"OK: thank-you {Open("LevelThankyou")}");

Say("== Loading screen (level 1)");
// Scenes.LoadingScreen starts every sound of its new SoundManager before Awake and Start, so the
// print shows whether the screen stopped them.
Loading loading = Scenes.LoadingScreen();
SoundManager s = SingeltonBase<SoundManager>.Instance;
Say($"alpha {string.Join(" ", loading.GetComponentsInChildren<Graphic>().Select(g => g.alpha))}, ad {loading.AdsImage.enabled}, begin {loading.beginBtn.activeSelf}, sounds {s.runSound.isPlaying || s.walkSound.isPlaying || s.fastRunSound.isPlaying}");
loading.beginBtn.SetActive(true);
loading.onBeginBtnClick();
Say("begin: level " + Application.loadedLevel);

Say("== Race (level 2)");
Scenes.Race();
Transform player = SingeltonBase<Refrences>.Instance.Player.transform;
MeshRenderer fence = GameObject.Find("Fence").GetComponent<MeshRenderer>();
Say($"player at {player.position} {player.rotation}, wearing {player.GetComponent<SkinnedMeshRenderer>().material.name}");
// SystemMemorySize still holds what GameManager.Awake read in the first menu load, since Race adds
// no GameManager and onlyOnce stays true.
Say($"{StaticVariables.SystemMemorySize} MB: fence casts {fence.shadowCastingMode}, receives {fence.receiveShadows}, sun {GameObject.Find("Sun").GetComponent<Light>().shadows}");
// UserPrefs.currentLevel is 0, so Map1's triggers sit at z 100, 200 and 300; 50, 150 and 250 only
// move the horse.
foreach (int z in new[] { 50, 100, 150, 200, 250, -200, -150 }) {
	player.GetComponent<PlayerController>().PlayerOnWrongWay = z < 0;
	Say($"horse at {Math.Abs(z)}{(z < 0 ? ", wrong way" : "")}: bar {Scenes.Run(Math.Abs(z)):0.00}");
}

Say("== Rate-us popup");
Scenes.RateUs().BtnOnClick();
Say($"Star4: filled {Scenes.Shown("FilledStars")}, empty {Scenes.Shown("EmptyStars")}, never rate us {Variables.neverRateUs}");
// Waits in real time for each pending Invoke, so the run pauses here.
MonoBehaviour.RunInvokes();
Say($"rated {UserPrefs.isRatesUS}, popup {Open("RateUsPopup")}");

void Say(string line) => Console.WriteLine(line);
// GameObject.Find gives null for a missing name, and null converts to false.
bool Open(string name) => GameObject.Find(name);
void Panels() => Say($"coins {menu.totalCoins.text}, price {menu.playerUnlockText.text}, buy {menu.buyPanel.activeSelf}, play {menu.playBtn.activeSelf}, unlock all {menu.unlockAllBtn.activeSelf}, upgrade {menu.upgradePanel.activeSelf}, locks {string.Join(" ", menu.playerButtons.Select(b => b.transform.GetChild(0).gameObject.activeSelf))}");
