/*
 * Builds each scene by creating named GameObjects, attaching the components that the game scripts
 * reach by field or by GameObject.Find, and wiring those public fields directly. Engine.Load runs
 * one of these builders from the all array by index, so the array order is the scene index used by
 * Application.loadedLevel and LoadLevel. Objects made inactive stay out of Find and
 * FindGameObjectsWithTag until something activates them.
 */
using UnityEngine;

// The game's four scenes in build order, built from GameObjects with what the scripts look up or need.
public static class Scenes
{
	/// <summary>
	/// Index 0 is loaded by Program.Start; the tests load 1, 2 and 3 directly.
	/// </summary>
	public static readonly System.Action[] all = { Splash, MainMenu, LevelSelection, Game };

	static void Splash ()
	{
		UISprite bar = Add<UISprite>("ProgressBar");
		bar.fillAmount = 0;
		Add<SplashScript>("Splash").progressBarrr = bar;
	}

	static void MainMenu ()
	{
		MenuHandler handler = Add<MenuHandler>("MenuHandler");
		handler.gameObject.AddComponent<AudioSource>();
		Sounds(handler.gameObject);
		handler.MainMenuPanel = new GameObject("MainMenuPanel");
		handler.ExitDialogPanel = Make("ExitDialogPanel", false);
		handler.SettingPanel = Make("SettingPanel", false);
		handler.SoundOnBtn = Add<MenuButtonClicks>("btnSoundOn").gameObject;
		handler.SoundOffBtn = Add<MenuButtonClicks>("btnSoundOFF").gameObject;
		handler.MusicOnBtn = Add<MenuButtonClicks>("btnMusicOn").gameObject;
		// Music-off starts hidden, unlike the other three sound buttons.
		handler.MusicOffBtn = Add<MenuButtonClicks>("btnMusicOff", false).gameObject;
		foreach (string name in new[] { "btnPlay", "btnBack", "btnExit", "btnShare", "btnMore", "btnNo", "btnYes" })
			Add<MenuButtonClicks>(name);
		CameraSmoothiness camera = Add<CameraSmoothiness>("MainCamera");
		// Tagged so that Camera.main, which searches by tag, returns this object's Camera.
		camera.gameObject.tag = "MainCamera";
		camera.gameObject.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 10, 0);
		Add<MenuPersonAI>("Person1").speed = 1.5f;
		Add<MenuPersonAI>("Person2").speed = 2;
	}

	static void LevelSelection ()
	{
		SelectionHandler handler = Add<SelectionHandler>("LevelHandler");
		handler.gameObject.AddComponent<AudioSource>();
		Sounds(handler.gameObject);
		handler.levelsPanel = Add<Animation>("LevelsPanel").gameObject;
		handler.leftArrowButton = Add<ArrowButtons>("btnLeft", false).gameObject;
		handler.rightArrowButton = Add<ArrowButtons>("btnRight").gameObject;
		// allLocks[i - 1] pairs with the button named i, so index 0 is level 1.
		handler.allLocks = new GameObject[9];
		for (int i = 1; i <= 9; i++)
		{
			Add<LevelbuttonClicks>(i.ToString());
			handler.allLocks[i - 1] = new GameObject("Lock" + i);
		}
		handler.loadingSp = Add<UISprite>("Loading", false).gameObject;
	}

	static void Game ()
	{
		LevelHandler handler = Add<LevelHandler>("LevelHandler");
		handler.gameObject.AddComponent<ScoreScript>();
		Sounds(handler.gameObject);
		handler.HudPanel = new GameObject("HudPanel");
		handler.FailedPanel = Make("FailedPanel", false);
		handler.redBloodSp = Add<UISprite>("RedBlood", false).gameObject;
		handler.myGUn = Add<Gun>("Gun").gameObject;
		PlayerHealth player = Add<PlayerHealth>("Player");
		player.gameObject.AddComponent<FPSController>();
		player.healthBar = Add<UISprite>("HealthBar").gameObject;
		player.healthLabel = Add<UILabel>("HealthLabel");
		handler.Player = player.gameObject;
		Add<JumpScript>("btnJump").pl = player.gameObject;
		GameObject[] enemies = new GameObject[4];
		string[] enemyNames = { "Hunter", "Hunter2", "Lion", "Wolf" };
		for (int i = 0; i < 4; i++)
		{
			// Inactive, so FindGameObjectsWithTag counts only the clones made from them;
			// Instantiate copies the Enemy tag, and the clones start active.
			enemies[i] = Make(enemyNames[i], false);
			enemies[i].tag = "Enemy";
		}
		handler.allLevels = new GameObject[9];
		for (int i = 1; i <= 9; i++)
			handler.allLevels[i - 1] = Make("Level" + i, false);
		// Only levels 5 to 9 get spawners; levels 1 to 4 stay bare inactive objects.
		Spawner<Level5Spawner>(handler, 5, enemies);
		Spawner<Level6Spawner>(handler, 6, enemies);
		Spawner<Level7Spawner>(handler, 7, enemies);
		Spawner<Level8Spawner>(handler, 8, enemies);
		Spawner<Level9Spawner>(handler, 9, enemies);
	}

	// A level's spawner with its start point, five enemy positions and the enemy prefabs that it names.
	static void Spawner<T> (LevelHandler handler, int level, GameObject[] enemies) where T : Component, new()
	{
		T spawner = handler.allLevels[level - 1].AddComponent<T>();
		GameObject start = new GameObject("Level" + level + "Start");
		// Level 5 starts at (500, 1, 0), and its positions run from x = 460 to 540 in steps of 20
		// at z = 60.
		start.transform.position = new Vector3(level * 100, 1, 0);
		GameObject[] positions = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			positions[i] = new GameObject("Level" + level + "Position" + i);
			positions[i].transform.position = new Vector3(level * 100 + i * 20 - 40, 0, 60);
		}
		object[] values = { start, positions, enemies[0], enemies[1], enemies[2], enemies[3] };
		string[] fields = { "newPosition", "allEnemiesPositions", "myEnemy", "myEnem22", "Lion", "wolf" };
		for (int i = 0; i < fields.Length; i++)
			typeof(T).GetField(fields[i])?.SetValue(spawner, values[i]);
	}

	// The button click plays through its own AudioSource, beside the handler's music.
	static void Sounds (GameObject handler)
	{
		handler.AddComponent<SoundHandler>().buttonSound = Add<AudioSource>("ButtonSound");
	}

	static T Add<T> (string name, bool active = true) where T : Component, new()
	{
		// Make runs first, so the object's activity is already set when AddComponent sends Awake.
		return Make(name, active).AddComponent<T>();
	}

	static GameObject Make (string name, bool active)
	{
		GameObject o = new GameObject(name);
		o.SetActive(active);
		return o;
	}
}
