// Part of the host that stands in for the Unity player: the game's scenes, built in code in place of
// Unity's scene files, with the inspector values and references the scripts read. Art is blank,
// named placeholder objects.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using DLNetwork;

public static class Scenes
{
	// The build's scenes, by index.
	public static string[] names = { "Main Menu", "Game Play", "Demo" };
	// The places the menu camera moves between.
	public static string[] menuScreens = { "Main Screen", "Game Type Selection", "Gun Selection Screen", "Selected Gun Screen", "Level Selection Screen" };

	/// <summary>
	/// Program sets this as Engine's sceneBuilder; a name other than the three builds nothing and
	/// returns false.
	/// </summary>
	public static bool Build (string name)
	{
		if (name == "Main Menu")
			MainMenu ();
		else if (name == "Game Play")
			GamePlay ();
		else if (name == "Demo")
			Demo ();
		else
			return false;
		return true;
	}

	static void MainMenu ()
	{
		// The menu camera starts at the origin in front of the Main Screen; the five screens stand
		// 20 apart along x, and MainMenuCameraMovement keeps the camera's z, so it moves only in
		// x.
		MainCamera (0, 0, -10).gameObject.AddComponent<MainMenuCameraMovement> ();
		Add<UIManager> ("UIManager", null);
		UIController ui = Add<UIController> ("UIController", null);
		Add<NativeAlertManager> ("NativeAlertManager", null);
		Managers ();

		GameObject main = Obj ("Main Screen", null, 0, 0);
		MainMenuEffects effects = main.AddComponent<MainMenuEffects> ();
		// A button's tap calls the named method on the given script; Store gets no target.
		effects.playButton = Button ("Play", main, ui, "PlayButtonClicked", -2, -3);
		// The store is not part of this code.
		effects.storeButton = Button ("Store", main, null, null, 2, -3);
		effects.boy = Obj ("Boy", main, -3, -1);
		effects.boyRandomPosScript = effects.boy.AddComponent<SmoothRandomPosition> ();
		// The drift scripts start disabled, and since SmoothRandomPosition takes its centre in
		// OnEnable, the boy and bird drift around wherever they stand when something enables them.
		effects.boyRandomPosScript.enabled = false;
		effects.bird = Obj ("Bird", main, 3, 1);
		effects.birdRandomPosScript = effects.bird.AddComponent<SmoothRandomPosition> ();
		effects.birdRandomPosScript.enabled = false;
		// playButton, storeButton, boy, bird and both drift scripts are set first, so Fill only
		// creates children for the remaining public references, such as title, which is then
		// placed above the screen.
		Fill (effects);
		effects.title.transform.localPosition = new Vector3 (0, 3, 0);
		Fill (Add<MainMenuGunFireScript> ("Menu Gun", main, -1, 0));
		for (int i = 0; i < 6; i++) {
			// Six letters sit one unit apart on the title, x from -2.5 to 2.5.
			LetterScript letter = Add<LetterScript> ("Letter " + (i + 1), effects.title, i - 2.5f, 0);
			letter.gameObject.AddComponent<MeshRenderer> ();
			letter.translate = true;
			letter.angle = 90;
			letter.distance = 0.2f;
		}

		GameObject type = Obj ("Game Type Selection", null, 20, 0);
		GunTypeSelection typeSelection = type.AddComponent<GunTypeSelection> ();
		typeSelection.playButton = Button ("Normal", type, typeSelection, "PlayNormalGamePlay", -2, 0);
		typeSelection.tournamentButton = Button ("Tournament", type, typeSelection, "PlayTournament", 2, 0);
		Button ("Back", type, typeSelection, "BackButtonClicked", -4, -3);
		Fill (typeSelection);

		GameObject guns = Obj ("Gun Selection Screen", null, 40, 0);
		ScrollGunSelectionScript scroll = guns.AddComponent<ScrollGunSelectionScript> ();
		scroll.gunItemPrefab = GunCard ();
		Button ("Back", guns, scroll, "BackButtonClicked", -4, -3);
		Fill (scroll);
		scroll.scrollList.transform.localPosition = new Vector3 (-7.5f, 1, 0);
		GunSelectorScript selector = Add<GunSelectorScript> ("Gun Selector", guns, 0, -3);
		string[] gunNames = { "Pistol", "Rifle", "AK47", "Spas", "Shotgun", "M16" };
		// handlers pairs with gunNames by index, so gun i's button calls handlers[i] on the
		// selector.
		string[] handlers = { "PistolButtonClicked", "RifelButtonClicked", "AkFourtySevenClicked", "SpasButtonClicked", "ShotGunButtonClicked", "MSixteenClicked" };
		selector.guns = new GameObject[6];
		selector.gunLevelUnlockText = new TextMesh[6];
		selector.loackIconImages = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			// Gun buttons sit 1.5 apart from x -3.75 to 3.75, each with a level text just below it
			// and a lock object on it.
			GameObject button = Button (gunNames [i], selector.gameObject, selector, handlers [i], i * 1.5f - 3.75f, 0);
			selector.guns [i] = button;
			selector.gunLevelUnlockText [i] = Add<TextMesh> (gunNames [i] + " LV", button, 0, -0.5f);
			selector.loackIconImages [i] = Obj (gunNames [i] + " Lock", button, 0, 0);
		}

		GameObject selected = Obj ("Selected Gun Screen", null, 60, 0);
		Fill (selected.AddComponent<SelectedGunScript> ());
		// This screen's Back button calls GunSelectorScript, not SelectedGunScript.
		Button ("Back", selected, selector, "BackButtonClicked", -4, -3);

		GameObject levels = Obj ("Level Selection Screen", null, 80, 0);
		LevelSelectionScreen levelScreen = levels.AddComponent<LevelSelectionScreen> ();
		levelScreen.nextButton = Button ("Next", levels, levelScreen, "NextButtonClicked", 4, -3);
		levelScreen.previousButton = Button ("Previous", levels, levelScreen, "PreviousButtonClicked", 2, -3);
		Button ("Back", levels, levelScreen, "BackButtonClicked", -4, -3);
		GameObject container = Obj ("Level Buttons", levels, 0, 0);
		levelScreen.levelButtonContainer = container.transform;
		Fill (levelScreen);
		LevelButtonGenerator generator = container.AddComponent<LevelButtonGenerator> ();
		generator.levelButtonPrefab = LevelButtonPrefab ();
		// Page n comes into view when the container has moved 9n to the right.
		generator.startingPoint = new Transform[3];
		// The page markers sit at x 2, -7 and -16 inside the container.
		for (int page = 0; page < 3; page++)
			generator.startingPoint [page] = Obj ("Page " + (page + 1), container, 2 - 9 * page, 1).transform;
	}

	static GameObject GunCard ()
	{
		GameObject card = Engine.Prefab ("Gun Card");
		GunItemScript item = card.AddComponent<GunItemScript> ();
		// Start and Unlock share one spot on the card.
		item.startButton = Button ("Start", card, item, "OnButtonClicked", 0, -2);
		item.unloackButton = Button ("Unlock", card, item, "OnUnloackGunButtonClicked", 0, -2);
		Fill (item);
		return card;
	}

	static GameObject LevelButtonPrefab ()
	{
		GameObject button = Engine.Prefab ("Level Button");
		LevelButton level = button.AddComponent<LevelButton> ();
		// The level button is itself the tap target and calls OnLevelClicked on its own
		// LevelButton.
		Tap (button, level, "OnLevelClicked");
		Fill (level);
		return button;
	}

	static void GamePlay ()
	{
		Camera cam = MainCamera (0, 1.2f, 0);
		// Turned 180 degrees the camera faces -z, where ZombieManager spawns zombies spawnDistance
		// away on z.
		cam.transform.localEulerAngles = new Vector3 (0, 180, 0);
		BackGroundTouch touch = cam.gameObject.AddComponent<BackGroundTouch> ();
		touch.camera = cam;
		touch.left = touch.right = 3;
		touch.up = touch.down = 2;
		// PointerScript aims along the main camera's forward, so the crosshair is a child at the
		// camera's centre.
		Add<PointerScript> ("Crosshair", cam.gameObject, 0, 0).transform.localScale = new Vector3 (0.15f, 0.15f, 1);

		GamePrefabs prefabs = Add<GamePrefabs> ("GamePrefabs", null);
		prefabs.bloodPrefeb = Engine.Prefab ("Blood");
		prefabs.floorSparkPrefebPfx = Engine.Prefab ("Floor Spark");
		prefabs.attackTextPrefeb = TextPrefab ("Attack Text", "ATTACK !!");
		prefabs.bulletReloadTextPrefeb = TextPrefab ("Reload Text", "RELOAD !!");
		prefabs.tutorailPrefeb = Engine.Prefab ("Tutorial Hand");
		prefabs.tutorailPrefeb.tag = "Tutorail";
		prefabs.tutorailPrefeb.AddComponent<TutorailHandAnim> ();
		PauseScreenScript pause = Popup<PauseScreenScript> ("Pause Popup", "Continue", "ContinueButtonClicked", "Restart", "RestartButtonClicked",
			"Home", "HomeButtonClicked", "Main Menu", "MainMenuButtonClicked", "Shop", "ShopButtonClicked");
		prefabs.pausePrefeb = pause.gameObject;
		GameOverPopupScript gameOver = Popup<GameOverPopupScript> ("Game Over Popup", "Restart", "RestartButtonClicked", "Home", "HomeButtonClicked");
		gameOver.showTournamentButton = Button ("Leaderboard", gameOver.gameObject, gameOver, "LeaderBoardButtonClicked", 2, -3);
		prefabs.gameOverPrefeb = gameOver.gameObject;
		prefabs.levelClearPrefeb = Popup<LevelClearScript> ("Level Clear Popup", "Next", "NextLevel", "Restart", "RestartButtonClicked", "Home", "HomeButtonClicked").gameObject;
		// These are filled after their buttons and showTournamentButton are set, so Fill leaves
		// those alone.
		Fill (pause);
		Fill (gameOver);
		Fill (prefabs.levelClearPrefeb.GetComponent<LevelClearScript> ());

		GameManager manager = Add<GameManager> ("GameManager", null);
		manager.playerPrefabs = new GameObject[6];
		// One player prefab per gun index, matching GameConstant's arrays.
		for (int gun = 0; gun < 6; gun++)
			manager.playerPrefabs [gun] = Player (gun);
		LevelData data = Add<LevelData> ("LevelData", null);
		// Levels grow harder: shorter gaps, faster and more zombies, tougher kinds later.
		data.levelInfoData = new LevelInfo[45];
		// 45 levels, as many as Game.totalLevel. Level i uses integer division: level 0 is 3
		// walkers at gaps 3 to 4.5 seconds and speed 1; level 44 is 17 walkers, 11 runners and 5
		// brutes at gaps 0.8 to 2.3 and speed 1.88.
		for (int i = 0; i < 45; i++)
			data.levelInfoData [i] = Level (Mathf.Max (0.8f, 3 - i * 0.05f), 1 + i * 0.02f, 3 + i / 3, i / 4, i / 8);
		// The tournament level: gaps 1 to 2.5 seconds, speed 1.2, 20 walkers, 15 runners and 10
		// brutes.
		data.tournamentLevelData = Level (1, 1.2f, 20, 15, 10);
		Add<LevelManager> ("LevelManager", null);
		Fill (Add<SoundFxManager> ("SoundFxManager", null));
		Add<GameOperationScript> ("GameOperationScript", null);
		ZombieManager zombies = Add<ZombieManager> ("ZombieManager", null);
		// This array's order is the kind index Level's counts use: 0 Walker, 1 Runner, 2 Brute;
		// the arguments are health, speed, attack damage and attack gap.
		zombies.zombiePrefabs = new GameObject[] { Zombie ("Walker", 100, 1.5f, 10, 1.5f), Zombie ("Runner", 70, 2.5f, 8, 1), Zombie ("Brute", 250, 1, 20, 2) };
		Add<InputScript> ("Tap Area", null);
		FireButtonScript fire = Add<FireButtonScript> ("Fire", null, 6, -3);

		GamePlayGUI gui = Add<GamePlayGUI> ("HUD", null);
		gui.pauseButton = Button ("Pause", gui.gameObject, gui, "GamePauseButtonClicked", -6, 3);
		Button ("Reload", gui.gameObject, gui, "ReloadGun", 6, -1);
		Button ("Grenade", gui.gameObject, gui, "OnGranadeButtonClicked", 6, 1);
		gui.fireButton = fire.gameObject.AddComponent<MeshRenderer> ();
		gui.gameOverPopupPrefab = prefabs.gameOverPrefeb;
		Fill (gui);
		// Fill has just created tournamentScoreLabel, which gets its text here.
		gui.tournamentScoreLabel.AddComponent<TextMesh> ().text = "SCORE";
		gui.gameOverFaderPanel.renderer.enabled = false;
		gui.gameOverFaderPanel.gameObject.SetActive (false);

		GameUIController controller = Add<GameUIController> ("GameUIController", null);
		controller.gameFinishPopupPrefab = prefabs.levelClearPrefeb;
		controller.gameOverPopupPrefab = prefabs.gameOverPrefeb;
		controller.pauseScreenPopupPrefab = prefabs.pausePrefeb;
		// The fader's renderer starts off, as FaderScript.BringItBack leaves it.
		Add<FaderScript> ("Fader", null, 0, 40).gameObject.AddComponent<MeshRenderer> ().enabled = false;
		BackGroundChanger background = Add<BackGroundChanger> ("Background", null);
		background.bGTextures = new Texture2D[] { new Texture2D (1, 1) { name = "Background 1" }, new Texture2D (1, 1) { name = "Background 2" } };
		background.bGFloorTextures = new Texture2D[] { new Texture2D (1, 1) { name = "Floor 1" }, new Texture2D (1, 1) { name = "Floor 2" } };
		background.backgroundMaterials = new Material[] { new Material { name = "Background" }, new Material { name = "Floor" } };
	}

	static GameObject Player (int gun)
	{
		GameObject player = Engine.Prefab ("Player " + (gun + 1));
		PlayerScript script = player.AddComponent<PlayerScript> ();
		script.damagePoint = GameConstant.gunDamage [gun];
		// reloadingTime takes the gun's fire rate.
		script.reloadingTime = GameConstant.gunFireRate [gun];
		script.maxBulletCount = GameConstant.capacity [gun];
		GunScript gunScript = Add<GunScript> ("Gun", player, 0, 0);
		Animation animation = gunScript.gameObject.AddComponent<Animation> ();
		animation.clips ["Gun Recoil"] = 0.2f;
		animation.clips ["Reload Gun"] = 1;
		animation.clips ["Gun Idle"] = 1;
		gunScript.gameObject.AddComponent<AudioSource> ().length = 0.2f;
		Fill (gunScript);
		return player;
	}

	static GameObject Zombie (string name, float health, float speed, float damage, float gap)
	{
		GameObject zombie = Engine.Prefab (name);
		ZombieScript script = zombie.AddComponent<ZombieScript> ();
		script.health = health;
		script.speed = speed;
		script.attackDamage = damage;
		script.attackGap = gap;
		return zombie;
	}

	static LevelInfo Level (float gap, float speedFactor, params int[] counts)
	{
		// generationGap2 is always gap + 1.5, the range ZombieManager draws each spawn gap from.
		LevelInfo level = new LevelInfo { generationGap1 = gap, generationGap2 = gap + 1.5f, speedFactor = speedFactor };
		List<Vector2> zombies = new List<Vector2> ();
		// Kinds with a count of 0 are left out; an entry's x is the kind's index in counts and its
		// y the count, which ZombieManager expands into its spawn queue.
		for (int kind = 0; kind < counts.Length; kind++)
			if (counts [kind] > 0)
				zombies.Add (new Vector2 (kind, counts [kind]));
		level.zombieIndicesAndCount = zombies.ToArray ();
		return level;
	}

	static GameObject TextPrefab (string name, string text)
	{
		GameObject prefab = Engine.Prefab (name);
		prefab.transform.position = new Vector3 (0, 2, 3);
		prefab.AddComponent<TextMesh> ().text = text;
		prefab.AddComponent<MeshRenderer> ();
		prefab.AddComponent<AttackTextScript> ();
		return prefab;
	}

	// A popup prefab with its script and its buttons: a name, then the script's method.
	static T Popup<T> (string name, params string[] buttons) where T : MonoBehaviour, new()
	{
		T script = Engine.Prefab (name).AddComponent<T> ();
		// buttons must come as name-method pairs; pair k sits at x 2k - 4, so five buttons run
		// from -4 to 4.
		for (int i = 0; i < buttons.Length; i += 2)
			Button (buttons [i], script.gameObject, script, buttons [i + 1], i - 4, -3);
		return script;
	}

	static void Demo ()
	{
		Managers ();
		Add<DemoScene> ("DemoScene", null);
		Add<DLNetworkExample> ("DLNetworkExample", null);
	}

	static void Managers ()
	{
		AppprixManager appprix = Add<AppprixManager> ("AppprixManager", null);
		// Keys come from the APPPRIX_APP_KEY and APPPRIX_APP_SECRET environment variables, an
		// empty string when unset.
		appprix.appKey = Environment.GetEnvironmentVariable ("APPPRIX_APP_KEY") ?? string.Empty;
		appprix.appSecretKey = Environment.GetEnvironmentVariable ("APPPRIX_APP_SECRET") ?? string.Empty;
		Add<DLNetworkManager> ("DLNetworkManager", null);
	}

	static Camera MainCamera (float x, float y, float z)
	{
		Camera cam = Add<Camera> ("Main Camera", null, x, y);
		cam.gameObject.tag = "MainCamera";
		// Add places only x and y, so the position is set again to give the camera its z.
		cam.transform.position = new Vector3 (x, y, z);
		return cam;
	}

	static GameObject Obj (string name, GameObject parent, float x, float y)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		// Positions are local with z 0, so a child's x and y are offsets from its parent.
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	static T Add<T> (string name, GameObject parent, float x = 0, float y = 0) where T : Component, new()
	{
		return Obj (name, parent, x, y).AddComponent<T> ();
	}

	static GameObject Button (string name, GameObject parent, MonoBehaviour script, string method, float x, float y)
	{
		GameObject button = Obj (name, parent, x, y);
		Tap (button, script, method);
		return button;
	}

	static void Tap (GameObject button, MonoBehaviour script, string method)
	{
		// Commands' click taps buttons through this UIButton.
		UIButton ui = button.AddComponent<UIButton> ();
		ui.scriptWithMethodToInvoke = script;
		ui.methodToInvoke = method;
		button.AddComponent<MeshRenderer> ();
	}

	// Fills the component's unset references with new child objects named after the fields.
	static void Fill (Component script)
	{
		// Only public instance fields count; a field is filled when it is a GameObject or a
		// Component other than Transform and still null, so Transform fields such as
		// levelButtonContainer are set by hand beforehand.
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type type = field.FieldType;
			bool reference = type == typeof(GameObject) || typeof(Component).IsAssignableFrom (type) && type != typeof(Transform);
			if (!reference || field.GetValue (script) != null)
				continue;
			GameObject child = Obj (field.Name, script.gameObject, 0, 0);
			// A child gets a MeshRenderer unless the field wants a Renderer, which the next line
			// adds, so no child ends up with two renderers.
			if (!typeof(Renderer).IsAssignableFrom (type))
				child.AddComponent<MeshRenderer> ();
			// A GameObject field receives the child itself, anything else a new component of the
			// field's type on it; a TextMesh field, say, gets a child named after the field with a
			// MeshRenderer and a TextMesh.
			field.SetValue (script, type == typeof(GameObject) ? (object)child : child.AddComponent (type));
		}
	}
}
