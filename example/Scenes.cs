/*
 * Builds each named scene in code when Engine.Load calls Build, and links the game's scripts to
 * one another through their public fields. Objects made here are live, except those passed to
 * Engine.Prefab, which leave the scene as templates. Their scripts stay asleep because Load wakes
 * only components still live once the builder returns. Boot's HeyZap, GPGS and Audio_Controller
 * are marked to outlast later loads, while its Controller and Shop_Controller go at the next load.
 * The prefabs map gives Host's spawn command two GamePlay templates by name, and each GamePlay
 * build replaces the entries of the last.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The scenes and prefabs that the engine's editor would hold, built as blank objects that carry the
/// game's scripts: placeholders stand where art or a screen that this code lacks is needed.
/// </summary>
public static class Scenes
{
	/// <summary>The screens that race code this project does not hold would open, by name.</summary>
	public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	/// <summary>Engine.sceneBuilder: builds the named scene and says its name.</summary>
	public static void Build (string scene)
	{
		Console.WriteLine("scene " + scene);
		switch (scene)
		{
			case "Boot": Boot(); break;
			case "MainMenu": MainMenu(); break;
			case "Levels": Levels(); break;
			case "GamePlay": GamePlay(); break;
			// An unknown name is only logged, so the load ends with only the kept objects in the
			// scene.
			default: Console.Error.WriteLine("no scene " + scene); break;
		}
	}

	static void Boot ()
	{
		new GameObject("Controller", typeof(Controller), typeof(AudioSource));
		Object.DontDestroyOnLoad(new GameObject("HeyZap", typeof(HeyZap)));
		Object.DontDestroyOnLoad(new GameObject("GPGS", typeof(GPGS)));
		Object.DontDestroyOnLoad(new GameObject("Audio_Controller", typeof(Audio_Controller), typeof(AudioSource)));
		new GameObject("Shop_Controller", typeof(Shop_Controller)).GetComponent<Shop_Controller>().shop = ShopScreen();
	}

	static void MainMenu ()
	{
		Canvas_Main_Menu menu = new GameObject("Canvas_Main_Menu", typeof(Canvas_Main_Menu)).GetComponent<Canvas_Main_Menu>();
		menu.menu_next = LoadingScreen();
		menu.menu_settings = Placeholder("Canvas_Settings");
		Canvas_TopBar bar = new GameObject("Canvas_TopBar", typeof(Canvas_TopBar)).GetComponent<Canvas_TopBar>();
		bar.menu_shop = ShopScreen();
		bar.menu_dailybonus = Placeholder("Canvas_DailyBonus");
		MainMenu_Music music = new GameObject("Button_Music", typeof(MainMenu_Music), typeof(Image)).GetComponent<MainMenu_Music>();
		music.button_true = Asset<Sprite>("music_on");
		music.button_false = Asset<Sprite>("music_off");
		new GameObject("Money", typeof(Money_Controller), typeof(Text));
		Rider(true);
	}

	static void Levels ()
	{
		for (int level = 1; level <= 24; level++)
		{
			GameObject button = new GameObject("level_" + level.ToString("00"), typeof(RectTransform), typeof(Level_Button), typeof(Image));
			// Six buttons to a row, 200 apart: level 8 gives column 7 % 6 = 1 and row 7 / 6 = 1,
			// so x -300 and y 100, while level 24 lands at (500, -300).
			button.transform.localPosition = new Vector3(-500 + (level - 1) % 6 * 200, 300 - (level - 1) / 6 * 200, 0);
			Level_Button script = button.GetComponent<Level_Button>();
			script.level = level;
			script.image_open = Asset<Sprite>("level_open");
			script.image_closed = Asset<Sprite>("level_closed");
		}
		// Find sees the button because it is live and active; a template would not be found.
		new GameObject("Level_Star", typeof(RectTransform), typeof(Level_Star)).GetComponent<Level_Star>().target = GameObject.Find("level_01");
	}

	static void GamePlay ()
	{
		new GameObject("GamePlay_Controller", typeof(GamePlay_Controller), typeof(Times_Controller), typeof(Distance_Controller),
			typeof(HighSpeed_Controller), typeof(WrongWay_Controller), typeof(Position_Controller));
		Rider(false);
		new GameObject("target").transform.position = new Vector3(0, 0, 30);
		Challenger rival = Rival();
		// Moving the parent carries the child, since a child's world position is the parent's plus
		// its local offset, here zero.
		rival.transform.parent.position = new Vector3(0, -0.57f, 100);
		Challenger template = Rival();
		// The second rival leaves the scene as a template, so only the first races; both hold the
		// template's Rival root, which Instantiate copies together with its Challenger child.
		template.challenger = Engine.Prefab(template.transform.parent.gameObject);
		rival.challenger = template.challenger;
		new GameObject("Neon", typeof(Neon), typeof(Renderer)).transform.position = new Vector3(25, 6, 200);

		// The new object is live until Prefab removes it; its scripts were queued for waking, and
		// Load skips them because they are no longer live.
		Canvas_Pause pause = Engine.Prefab(new GameObject("Canvas_Pause", typeof(Canvas_Pause))).GetComponent<Canvas_Pause>();
		pause.settings = Placeholder("Canvas_Settings");
		pause.loading = LoadingScreen();
		// Host's spawn command looks the template up under this name.
		prefabs["Canvas_Pause"] = pause.gameObject;
		Canvas_ScoreTable table = Engine.Prefab(new GameObject("Canvas_ScoreTable", typeof(Canvas_ScoreTable))).GetComponent<Canvas_ScoreTable>();
		table.next = Engine.Prefab(new GameObject("Canvas_LevelComplete", typeof(Levels_Map), typeof(AudioSource)));
		prefabs["Canvas_ScoreTable"] = table.gameObject;
	}

	/// <summary>The chosen bike with its camera: behind the main menu, or the player of a race.</summary>
	static void Rider (bool mainmenu)
	{
		GameObject rider = new GameObject("Player", typeof(Player), typeof(AudioSource));
		rider.transform.position = new Vector3(0, -0.57f, 0);
		GameObject camera = new GameObject("MainCamera", typeof(Camera_Shake));
		camera.transform.parent = rider.transform;
		// Set after parenting, this is a world position: with the rider at y -0.57 the camera's
		// local offset becomes (0, 5.57, -10).
		camera.transform.position = new Vector3(0, 5, -10);
		Player player = rider.GetComponent<Player>();
		player.mainmenu = mainmenu;
		player.player_object_prefab = new GameObject[7];
		// Seven templates, player_object_00 to player_object_06, one for each slot of the array.
		for (int i = 0; i < 7; i++) player.player_object_prefab[i] = Engine.Prefab(new GameObject("player_object_0" + i, typeof(Animation)));
		player.effect_surpass = Effect("effect_surpass");
		player.effect_crash = Effect("effect_crash");
		player.effect_timeadd = Effect("effect_timeadd");
		player.effect_star = Effect("effect_star");
		player.continue_crashed = Placeholder("Canvas_Continue_Crashed");
		player.continue_timesup = Placeholder("Canvas_Continue_TimesUp");
		player.audio_score = Asset<AudioClip>("audio_score");
		player.audio_score_G = Asset<AudioClip>("audio_score_G");
		player.audio_times = Asset<AudioClip>("audio_times");
		player.shadow = new GameObject("shadow", typeof(Shadow), typeof(Renderer));
		player.shadow.transform.parent = rider.transform;
		new GameObject("dust", typeof(Dust), typeof(ParticleSystem)).transform.parent = rider.transform;
	}

	/// <summary>A rival: the parent that it moves, and the child that holds Challenger.</summary>
	static Challenger Rival ()
	{
		Challenger challenger = new GameObject("Challenger", typeof(Challenger)).GetComponent<Challenger>();
		// The new parent starts at the origin and keeps the child's world position, so the child's
		// local offset is zero.
		challenger.transform.parent = new GameObject("Rival").transform;
		challenger.finishline = Placeholder("finishline");
		return challenger;
	}

	static GameObject ShopScreen ()
	{
		GameObject shop = new GameObject("Canvas_Shop");
		foreach (Type button in new[] { typeof(Button_TopSpeed), typeof(Button_Handling), typeof(Button_Braking) })
		{
			new GameObject(button.Name, button, typeof(Image), typeof(AudioSource)).transform.parent = shop.transform;
		}
		new GameObject("Money", typeof(Money_Controller), typeof(Text)).transform.parent = shop.transform;
		// Prefab recurses through the children, so the three buttons and Money leave the scene
		// with the root; each call builds a separate template.
		return Engine.Prefab(shop);
	}

	static GameObject LoadingScreen () => Engine.Prefab(new GameObject("Canvas_Loading", typeof(Loading_Start)));

	static GameObject Effect (string name) => Engine.Prefab(new GameObject(name, typeof(Destroy_AfterTime)));

	static GameObject Placeholder (string name) => Engine.Prefab(new GameObject(name));

	/// <summary>
	/// Assets are plain named objects and are never added to the scene.
	/// </summary>
	static T Asset<T> (string name) where T : Object, new() => new T { name = name };
}
