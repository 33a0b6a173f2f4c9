/*
 * Builds each scene through Scenes, drives the menu, buy popup, store, loading screen, race and
 * rate-us scripts as a player would, and checks UserPrefs, PlayerPrefs, the scene's objects and
 * the console output. Before each test, GameTest redirects Console, empties the scene and resets
 * the static saved state, and MenuTest then builds level 0. Analytics, Billing and
 * Application.OpenURL only print, so their calls are checked in Printed.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The scene and the saved state are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// An empty scene, new saved progress (the second horse picked, locked), and what is printed read back.
public abstract class GameTest {
	System.IO.StringWriter log = new();
	protected string Printed => log.ToString();
	protected GameTest() {
		Console.SetOut(log);
		Application.LoadLevel(0);
		UserPrefs.totalCoins = UserPrefs.currentLevel = 0;
		UserPrefs.playerID = 1;
		// A new array is used rather than reset entries, since a paid package sets the shared
		// array's entries to true in place.
		UserPrefs.playerUnlockArray = new[] { true, false, false, false, false };
		// With onlyOnce false, GameManager.Awake reads the device again; with paid false, every
		// purchase returns false until a test sets it.
		UserPrefs.isIgnoreAds = UserPrefs.isAmazonBuild = UserPrefs.isRatesUS = Variables.neverRateUs = Billing.paid = StaticVariables.onlyOnce = false;
	}
	/// <summary>
	/// Destroyed objects leave the scene list, so Find gives null for them too, and null converts
	/// to false.
	/// </summary>
	protected static bool Open(string name) => GameObject.Find(name);
}

public abstract class MenuTest : GameTest {
	protected PlayerBuyController menu;
	protected BuyPopUpController popup => Object.FindObjectOfType<BuyPopUpController>();
	protected MenuTest() => menu = Scenes.Menu();
}

public class BuyPopupTests : MenuTest {
	[Theory, InlineData(true), InlineData(false)]
	public void BuyUnlocksSavesAndRefreshesTheMenu(bool fromPlayButton) {
		// The picked horse costs Constants.PLAYER_PRICES[1] = 500, so 800 should leave 300.
		UserPrefs.totalCoins = 800;
		popup.IsSourcePlayBtn = fromPlayButton;
		popup.onBtnClick(GameObject.Find("btn_Yes"));
		Assert.True(UserPrefs.totalCoins == 300 && UserPrefs.playerUnlockArray[1]);
		Assert.Equal((300, 1), (PlayerPrefs.GetInt("totalCoins"), PlayerPrefs.GetInt("playerUnlock1")));
		Assert.True(Open("UnlockEffect(Clone)"));
		Assert.Contains("Design event PlayerSelection:Unlock2", Printed);
		Assert.Equal("300", menu.totalCoins.text);
		Assert.True(menu.playBtn.activeSelf && menu.upgradePanel.activeSelf && !menu.buyPanel.activeSelf);
		Assert.False(Open("BuyPopup"));
		// The level menu opens only when the popup came from the play button.
		Assert.Equal(fromPlayButton, GameObject.Find("LevelSelectionMenu").activeSelf);
	}

	// Short of coins, only the out-of-coins menu opens; another button only closes the popup.
	[Theory, InlineData("btn_Yes", 499), InlineData("btn_No", 800)]
	public void NothingBoughtShortOfCoinsOrOnAnotherButton(string button, int coins) {
		UserPrefs.totalCoins = coins;
		popup.onBtnClick(GameObject.Find(button));
		bool yes = button == "btn_Yes";
		Assert.Equal((yes, yes), (Open("LevelOutOfCoins(Clone)"), Open("BuyPopup")));
		Assert.False(UserPrefs.totalCoins != coins || UserPrefs.playerUnlockArray[1] || Open("UnlockEffect(Clone)"));
	}

	[Fact]
	public void MenuShowsALockedHorse() {
		menu.setButtonsStatus();
		menu.setUpgradePanel();
		Assert.Equal("ParticleCamera", popup.GetComponent<Canvas>().worldCamera.name);
		Assert.Equal("500", menu.playerUnlockText.text);
		Assert.True(menu.buyPanel.activeSelf && menu.unlockAllBtn.activeSelf);
		Assert.False(menu.playBtn.activeSelf || menu.upgradePanel.activeSelf);
		// Child 0 of each horse button is the Lock that Scenes.Menu added; only the first horse,
		// unlocked from the start, shows no lock.
		Assert.Equal(new[] { false, true, true, true, true }, menu.playerButtons.Select(b => b.transform.GetChild(0).gameObject.activeSelf));
	}
}

public class StoreTests : MenuTest {
	[Fact]
	public void UnpaidFirstPackageChangesNothing() {
		popup.purchasePackage();
		Assert.Contains("Purchase com.brilaro.horse.racing.derby2016.package1: unpaid", Printed);
		Assert.Equal(1, UserPrefs.playerUnlockArray.Count(unlocked => unlocked));
		Assert.False(Open("LevelThankyou(Clone)"));
	}

	[Fact]
	public void PaidSecondPackageUnlocksEveryHorse() {
		// One chained assignment unlocks the fourth horse (index 3) and makes Billing pay; with
		// that horse owned, the test expects package2 to be bought.
		UserPrefs.playerUnlockArray[3] = Billing.paid = true;
		popup.purchasePackage();
		Assert.Contains("package2: paid", Printed);
		Assert.All(UserPrefs.playerUnlockArray, Assert.True);
		Assert.Equal(1, PlayerPrefs.GetInt("playerUnlock4"));
		Assert.True(Open("LevelThankyou(Clone)"));
	}

	[Fact]
	public void StoreButtonOpensTheStore() {
		popup.onStoreBtnClick();
		Assert.Contains("Design event MainMenu:Store", Printed);
		Assert.True(SingeltonBase<SoundManager>.Instance.buttonClickSound.isPlaying);
		Assert.True(Open("StoreMenu(Clone)") && !Open("BuyPopup"));
	}

	[Fact]
	public void ThankYouRefreshesTheStoreAndOkCloses() {
		UserPrefs.totalCoins = 120;
		UserPrefs.totalGems = 7;
		LevelThankyouListener thanks = Scenes.ThankYou();
		StoreMenuListener store = Object.FindObjectOfType<StoreMenuListener>();
		Assert.Equal("120 7", store.coinsText.text + " " + store.gemsText.text);
		thanks.OnOkBtnClick();
		Assert.False(Open("LevelThankyou"));
	}
}

public class LoadingTests : GameTest {
	[Theory, InlineData(false), InlineData(true)]
	public void AwakeFadesInHidesBeginAndStopsSounds(bool adsOff) {
		UserPrefs.isIgnoreAds = adsOff;
		Loading loading = Scenes.LoadingScreen();
		// Scenes.LoadingScreen sets Tip to alpha 0, so both graphics reading 1 means the screen
		// faded them in during Awake or Start.
		Assert.Equal(new[] { 1f, 1f }, loading.GetComponentsInChildren<Graphic>().Select(g => g.alpha));
		Assert.Equal(!adsOff, loading.AdsImage.enabled);
		SoundManager s = SingeltonBase<SoundManager>.Instance;
		// Scenes.LoadingScreen started every SoundManager sound before Awake, so each one must
		// have been stopped.
		Assert.False(loading.beginBtn.activeSelf || s.runSound.isPlaying || s.walkSound.isPlaying || s.fastRunSound.isPlaying);
	}

	[Fact]
	public void BeginLoadsTheRace() {
		Scenes.LoadingScreen().onBeginBtnClick();
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(Open("LoadingScreen"));
	}
}

public class RaceTests : GameTest {
	Transform Player => SingeltonBase<Refrences>.Instance.Player.transform;

	[Fact]
	public void PlayerStandsAtTheSpawnPlaceWearingThePickedHorse() {
		// Scenes.Race names the materials Horse1 to Horse5 by 1-based index, so playerID 3 should
		// wear Horse4.
		UserPrefs.playerID = 3;
		Scenes.Race();
		Transform spawn = GameObject.Find("spawnpos").transform;
		Assert.Equal((spawn.position, spawn.rotation), (Player.position, Player.rotation));
		Assert.Equal("Horse4", Player.GetComponent<SkinnedMeshRenderer>().material.name);
	}

	[Fact]
	public void GameManagerReadsTheDeviceOnce() {
		Scenes.Menu();
		// The second Menu's GameManager.Awake must keep this false value, since onlyOnce stays
		// true after the first.
		StaticVariables.supportShadows = false;
		Scenes.Menu();
		Assert.Equal((SystemInfo.systemMemorySize, false), (StaticVariables.SystemMemorySize, StaticVariables.supportShadows));
	}

	/// <summary>
	/// With support, 1000 MB turns shadows on and 999 MB turns them off; without support they stay
	/// off even at 4000 MB.
	/// </summary>
	[Theory, InlineData(true, 1000, true), InlineData(true, 999, false), InlineData(false, 4000, false)]
	public void ShadowsNeedSupportAnd1000MB(bool support, int memory, bool on) {
		StaticVariables.supportShadows = support;
		StaticVariables.SystemMemorySize = memory;
		Scenes.Race();
		MeshRenderer fence = GameObject.Find("Fence").GetComponent<MeshRenderer>();
		Assert.Equal((on, on), (fence.shadowCastingMode == ShadowCastingMode.On, fence.receiveShadows));
		Assert.Equal(on ? LightShadows.Hard : LightShadows.None, GameObject.Find("Sun").GetComponent<Light>().shadows);
	}

	[Fact]
	public void BarFollowsTheLevelsPathBothWays() {
		// Level 1 uses Map2, whose points lie at z 0, 200, 400 and 600, with triggers at 200, 400
		// and 600.
		UserPrefs.currentLevel = 1;
		Scenes.Race();
		PlayerController controller = Player.GetComponent<PlayerController>();
		// The bar is compared in sixths (value × 6, rounded): 1 at z 100 stands for about 1/6 of
		// the bar, and 400 run the wrong way keeps 4. The repeated 600 stays at 6, the full bar.
		Assert.Equal(new[] { 1, 2, 4, 4, 3, 4, 6, 6 }, new[] { 100, 200, 400, -400, -300, 400, 600, 600 }.Select(z => {
			controller.PlayerOnWrongWay = z < 0;
			return (int)Math.Round(Scenes.Run(Math.Abs(z)) * 6);
		}));
	}
}

public class RateUsTests : GameTest {
	[Theory, InlineData(true, "OpenURL amzn://"), InlineData(false, "OpenURL market://")]
	public void StarClickShowsStarsThenOpensTheStorePage(bool amazon, string url) {
		UserPrefs.isAmazonBuild = amazon;
		Scenes.RateUs().BtnOnClick();
		Assert.Equal((4, 1), (Scenes.Shown("FilledStars"), Scenes.Shown("EmptyStars")));
		Assert.True(Variables.neverRateUs && !UserPrefs.isRatesUS);
		// Sleeps until each pending Invoke is due, then runs it.
		MonoBehaviour.RunInvokes();
		Assert.Contains("Design event RateUS:Rate", Printed);
		Assert.Contains(url, Printed);
		Assert.True(UserPrefs.isRatesUS && !Open("RateUsPopup"));
	}
}
