/*
 * Covers boot and the main menu: screen settings, loading saved values with defaults, the music
 * toggle and its sprite, the buttons that open screens or ask for ads, the Escape quit delay, the
 * money text and the click sound. Ad, banner and sign-in requests are detected as text the game
 * writes to Game.output.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Boot_sets_the_screen_loads_the_save_and_opens_the_main_menu_after_4_s ()
	{
		Game.Start();
		// The prefs are set after Start returns but before any wait, so boot still reads them.
		PlayerPrefs.SetInt("money", 250);
		PlayerPrefs.SetInt("level", 5);
		// Waits of 3.9 s and then 0.2 s bracket the 4 s delay before the main menu appears.
		Game.Run("wait 3.9");
		// All four values are compared as one tuple, so a mismatch shows every value at once.
		Assert.Equal((1280, 800, true, -1), (Screen.width, Screen.height, Screen.fullScreen, Screen.sleepTimeout));
		Assert.Equal((250, 5, 1), (Controller.money, Controller.level, Controller.player_object));
		Assert.True(Game.Get<AudioSource>("Controller").isPlaying);
		Assert.Null(GameObject.Find("Canvas_Main_Menu"));
		Game.Run("wait 0.2");
		Assert.NotNull(GameObject.Find("Canvas_Main_Menu"));
		Assert.NotNull(GameObject.Find("Controller"));
	}

	[Fact]
	public void An_unsaved_value_takes_its_default_a_saved_one_is_kept_and_music_1_is_off ()
	{
		Game.Start();
		PlayerPrefs.SetFloat("player_object_03_braking", 0.6f);
		PlayerPrefs.SetInt("player_object", 2);
		PlayerPrefs.SetInt("music", 1);
		Game.Run("wait 0.1");
		// Braking keeps its saved 0.6, while braking_max 0.64 and handling 0.57 take their
		// defaults because nothing saved them.
		Assert.Equal((0.6f, 0.64f, 0.57f), (Controller.player_object_03_braking, Controller.player_object_03_braking_max, Controller.player_object_03_handling));
		Assert.Equal((2, 1), (Controller.player_object, Controller.level));
		Assert.False(Game.Get<AudioSource>("Controller").isPlaying);
	}

	[Fact]
	public void The_main_menu_shows_the_banner_asks_sign_in_and_removes_an_old_race_screen_with_the_bike_behind ()
	{
		Game.Start();
		// DontDestroyOnLoad keeps this object across scene loads, so only the menu's own removal
		// can make it disappear.
		Object.DontDestroyOnLoad(new GameObject("Canvas_GamePlay(Clone)"));
		Game.Run("wait 4.1");
		Assert.Contains("banner shown", Game.output.ToString());
		Assert.Contains("sign-in asked", Game.output.ToString());
		Assert.Null(GameObject.Find("Canvas_GamePlay(Clone)"));
		Assert.True(Game.Get<AudioSource>("Controller").isPlaying);
		Assert.Same(GameObject.Find("Player").transform, GameObject.Find("player_object").transform.parent);
	}

	[Fact]
	public void Choosing_a_vehicle_sets_it_opens_the_loading_screen_and_closes_the_menu ()
	{
		Game.Start("wait 4.1", "send Canvas_Main_Menu Play_02");
		Assert.Equal(2, Controller.player_object);
		Assert.NotNull(GameObject.Find("Canvas_Loading(Clone)"));
		Assert.Null(GameObject.Find("Canvas_Main_Menu"));
	}

	[Fact]
	public void Music_flips_saves_and_stops_or_plays_the_music_with_the_matching_sprite ()
	{
		Game.Start("wait 4.1", "send Canvas_Main_Menu Music");
		// Each press flips the saved music flag: 1 stops the music and shows music_off, and 0
		// plays it and shows music_on.
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.False(Game.Get<AudioSource>("Controller").isPlaying);
		Assert.Equal("music_off", Game.Get<Image>("Button_Music").sprite.name);
		Game.Run("send Canvas_Main_Menu Music");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.True(Game.Get<AudioSource>("Controller").isPlaying);
		Assert.Equal("music_on", Game.Get<Image>("Button_Music").sprite.name);
	}

	[Fact]
	public void Settings_opens_the_settings_screen ()
	{
		Game.Start("wait 4.1", "send Canvas_Main_Menu Settings");
		Assert.NotNull(GameObject.Find("Canvas_Settings(Clone)"));
	}

	[Fact]
	public void Video_and_watchandget_ask_for_a_video_ad ()
	{
		Game.Start("wait 4.1", "send Canvas_Main_Menu Video", "send Canvas_TopBar watchandget");
		// Splitting on the phrase gives one more piece than there are matches, so a count of 2
		// means both buttons asked for an ad.
		Assert.Equal(2, Game.output.ToString().Split("video ad shown").Length - 1);
	}

	[Fact]
	public void Escape_quits_0_4_s_later ()
	{
		// Waits of 0.34 s and then 0.06 s bracket the 0.4 s delay between Escape and quitting.
		Game.Start("wait 4.1", "key Escape", "wait 0.34");
		Assert.False(Engine.quit);
		Game.Run("wait 0.06");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void The_coin_count_shows_the_money ()
	{
		Game.Start("wait 4.1");
		Controller.money = 1234;
		// One 0.02 s wait lets the Money text pick up a value set directly on Controller.
		Game.Run("wait 0.02");
		Assert.Equal("1234", Game.Get<Text>("Money").text);
	}

	[Fact]
	public void A_button_click_plays_on_the_audio_controller ()
	{
		Game.Start("wait 4.1");
		// The click sound is silent before the button press, so the next assert can only pass
		// because of the click.
		Assert.False(Game.Get<AudioSource>("Audio_Controller").isPlaying);
		Game.Run("send Canvas_TopBar DailyBonus");
		Assert.True(Game.Get<AudioSource>("Audio_Controller").isPlaying);
	}
}
