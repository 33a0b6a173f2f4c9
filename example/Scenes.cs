// Unity's part: lays out each scene's objects with the names and tags that the scripts look up, sets their
// fields as the scenes hold them, and sends the messages. Shared by the example and the tests.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static GameObject New(string name, Component parent = null, string tag = "Untagged") {
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		return g;
	}
	static T Add<T>(string name, Component parent = null, string tag = "Untagged") where T : Component => New(name, parent, tag).AddComponent<T>();
	// Awake, then Start, to every script, as Unity does when a scene loads.
	static void Load() {
		foreach (string message in new[] { "Awake", "Start" })
			foreach (GameObject g in Object.FindObjectsOfType<GameObject>()) g.SendMessage(message);
	}
	public static int Shown(string parent) {
		Transform p = GameObject.Find(parent).transform;
		return Enumerable.Range(0, p.childCount).Count(i => p.GetChild(i).gameObject.activeSelf);
	}
	// The scene's references: each GameObject or component field of the script gets a child named after it.
	static T Wire<T>(T script) where T : Component {
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, New(f.Name, script));
			else if (f.FieldType.IsSubclassOf(typeof(Component))) f.SetValue(script, New(f.Name, script).AddComponent(f.FieldType));
		return script;
	}

	// Level 0: the selection menu, its buy popup opened from the play button, and the level menu after it.
	public static PlayerBuyController Menu() {
		Application.LoadLevel(0);
		Add<GameManager>("GameManager");
		Wire(Add<SoundManager>("SoundManager"));
		Add<Camera>("ParticleCamera");
		Add<ReferenceScript>("Referrer", null, "Referrer").unlockEffect = (GameObject)Resources.Load("Effects/UnlockEffect");
		PlayerBuyController menu = Wire(Add<PlayerBuyController>("PlayerSelectionMenu", null, "PlayerSelectionMenu"));
		menu.playerButtons = Constants.PLAYER_PRICES.Select((price, i) => New("Horse" + (i + 1), menu)).ToArray();
		foreach (GameObject button in menu.playerButtons) New("Lock", button.transform);
		Add<MenuManager>("MenuManager").menus = new[] { menu.gameObject, New("LevelSelectionMenu") };
		GameObject.Find("LevelSelectionMenu").SetActive(false);
		BuyPopUpController popup = Add<BuyPopUpController>("BuyPopup", null, "BuyPopup");
		popup.gameObject.AddComponent<Canvas>();
		popup.IsSourcePlayBtn = true;
		New("btn_Yes", popup);
		New("btn_No", popup);
		Load();
		return menu;
	}

	// Over an open store.
	public static LevelThankyouListener ThankYou() {
		Wire(Add<StoreMenuListener>("Counts", New("StoreMenu", null, "StoreMenu").transform));
		LevelThankyouListener thanks = Add<LevelThankyouListener>("LevelThankyou", null, "LevelThankyou");
		thanks.gameObject.SendMessage("Awake");
		return thanks;
	}

	// Level 1, with the race's sounds still playing.
	public static Loading LoadingScreen() {
		Application.LoadLevel(1);
		SoundManager s = Wire(Add<SoundManager>("SoundManager"));
		foreach (AudioSource sound in s.GetComponentsInChildren<AudioSource>()) sound.Play();
		Loading loading = Wire(Add<Loading>("LoadingScreen"));
		Add<Text>("Tip", loading.loadingPanel.transform).alpha = 0;
		Load();
		return loading;
	}

	// The race: a path along z per level, its points past the first holding the triggers.
	public static void Race() {
		Transform spawn = New("spawnpos", New("SpawnPositions", null, "spawnPositions").transform).transform;
		spawn.position = new Vector3(2, 0, -5);
		spawn.rotation = new Quaternion(0, 1, 0, 0);
		Refrences refs = Wire(Add<Refrences>("Refrences"));
		refs.Player.AddComponent<SkinnedMeshRenderer>();
		refs.Player.AddComponent<PlayerTexture>().HorseMaterials = Constants.PLAYER_PRICES.Select((price, i) => new Material { name = "Horse" + (i + 1) }).ToArray();
		refs.Player.AddComponent<PlayerPosition>();
		refs.Player.AddComponent<PlayerController>();
		refs.Player.AddComponent<StraightMapPlayer>();
		refs.MapPointsParent = new[] { New("Map1").transform, New("Map2").transform };
		for (int i = 0; i < 8; i++) {
			GameObject point = New("Point", refs.MapPointsParent[i / 4], "MapTriggers");
			point.transform.position = new Vector3(0, 0, i % 4 * 100 * (i / 4 + 1));
			if (i % 4 > 0) point.AddComponent<Collider>();
		}
		ShadowsPerDevice shadows = Add<ShadowsPerDevice>("Track");
		shadows.ObjectsCastingShadows = shadows.ObjectsReciveingShadows = new[] { Add<MeshRenderer>("Fence", shadows) };
		shadows.Lights = new[] { Add<Light>("Sun", shadows) };
		Load();
	}
	// A frame as the horse runs: it moves to z and, at a path point, enters its trigger. Gives the bar.
	public static float Run(float z) {
		Refrences refs = SingeltonBase<Refrences>.Instance;
		refs.Player.transform.position = new Vector3(0, 0, z);
		refs.Player.SendMessage("Update");
		foreach (Collider trigger in refs.MapPointsParent[UserPrefs.currentLevel].GetComponentsInChildren<Collider>())
			if (trigger.transform.position.z == z) refs.Player.SendMessage("OnTriggerEnter", trigger);
		return refs.PlayerDistancebar.value;
	}

	// Over the menu: five filled stars hidden, five empty ones shown, and the fourth star's button.
	public static RateUsContoller RateUs() {
		GameObject popup = New("RateUsPopup", null, "RateUs");
		foreach (string panel in new[] { "FilledStars", "EmptyStars" }) {
			GameObject stars = New(panel, popup.transform);
			for (int i = 1; i <= 5; i++) New("Image" + i, stars.transform).SetActive(panel == "EmptyStars");
		}
		RateUsContoller star = Add<RateUsContoller>("Star4", popup.transform);
		Load();
		return star;
	}
}
