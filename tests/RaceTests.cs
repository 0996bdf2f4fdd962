/*
 * Exercises the race: loading GamePlay resets its counters, and the tests cover the bike's speed,
 * sound and animation, steering within its limits, scoring with the times multiplier, crashes and
 * spawn protection, and the times-up screen. Most tests begin with Game.Race, so the race scene is
 * already loaded and has run for 0.02 s.
 */
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void A_race_hides_the_banner_unpauses_resets_the_counters_and_lets_play_begin ()
	{
		Game.Start("wait 4.1");
		(Controller.score, Controller.paused, Controller.can_play) = (5, true, false);
		(Distance_Controller.distance, HighSpeed_Controller.highspeed, WrongWay_Controller.wrongway) = (1, 2, 3);
		(Times_Controller.times, Position_Controller.position) = (7, 1);
		// Loading GamePlay must overwrite the values set above: score, distance, highspeed and
		// wrongway return to 0, times to 1, position to 10, paused to false and can_play to true.
		Game.Run("load GamePlay", "wait 0.02");
		Assert.Contains("banner hidden", Game.output.ToString());
		Assert.Equal((0, false, true), (Controller.score, Controller.paused, Controller.can_play));
		Assert.Equal((0, 0, 0), (Distance_Controller.distance, HighSpeed_Controller.highspeed, WrongWay_Controller.wrongway));
		Assert.Equal((1, 10), (Times_Controller.times, Position_Controller.position));
	}

	[Fact]
	public void The_bike_rides_with_engine_and_run_animation_speeds_up_and_turbo_adds_40 ()
	{
		Game.Race("wait 5");
		Assert.Same(GameObject.Find("Player").transform, GameObject.Find("player_object").transform.parent);
		Assert.Equal("Player_Run", Game.Get<Animation>("player_object").clipName);
		Assert.True(Game.Get<AudioSource>("Player").isPlaying);
		float speed = Player.speed_actual;
		// Five seconds in, the bike is already above 40 and is still faster one second later.
		Assert.True(speed > 40);
		Game.Run("wait 1");
		Assert.True(Player.speed_actual > speed);
		Game.Run("set Player.turbo true", "wait 1");
		// After 1 s of turbo, speed_turbo lies between 40 and 42.4, and the engine pitch lies
		// between 1.8 and 1.84.
		Assert.InRange(Player.speed_turbo, 40, 42.4f);
		Assert.InRange(Game.Get<AudioSource>("Player").pitch, 1.8f, 1.84f);
		Assert.Equal("Player_Turbo", Game.Get<Animation>("player_object").clipName);
	}

	[Fact]
	public void Steering_follows_tilt_buttons_or_mouse_within_the_lane_limits ()
	{
		Game.Race("tilt 0.1", "wait 0.5");
		// A tilt of 0.1 for 0.5 s brings the bike to about x 7. The last argument is the number of
		// decimal places compared.
		Assert.Equal(7, Game.Position("Player").x, 1);
		Game.Run("tilt 1", "wait 1");
		Assert.Equal(Player.limit_right, Game.Position("Player").x);
		Game.Run("tilt 0", "set Controller.controls 1", "set Player.turning_left true", "wait 0.5");
		// With controls set to 1, the turn flags steer instead of the tilt, and half a second of
		// turning left moves the bike 17.5 in from the right limit.
		Assert.Equal(Player.limit_right - 17.5f, Game.Position("Player").x, 1);
		// In editor mode the mouse steers, and -1 drives the bike fully left, where it stops at
		// limit_left.
		Game.Run("set Player.turning_left false", "set Player.editor true", "mouse -1", "wait 1");
		Assert.Equal(Player.limit_left, Game.Position("Player").x);
	}

	[Fact]
	public void Scoring_counts_with_the_multiplier_shows_effects_and_plays_sounds ()
	{
		Game.Race("send Player Surpass", "send Player Score_M");
		// Surpass and Score_M together make 110 while the multiplier is still 1.
		Assert.Equal(110, Controller.score);
		Assert.Equal("MainCamera", GameObject.Find("effect_surpass(Clone)").transform.parent.name);
		Game.Run("send Player Times", "send Player Score_G", "send Player TimeAdd");
		// Times raises the multiplier from 1 to 2, and the score's further 100 comes after that.
		Assert.Equal((2, 210), (Times_Controller.times, Controller.score));
		Assert.Equal("audio_score_G", Game.Get<AudioSource>("Player").lastOneShot.name);
		Assert.NotNull(GameObject.Find("effect_timeadd(Clone)"));
	}

	[Fact]
	public void The_multiplier_stops_at_99_and_nothing_counts_while_play_is_stopped ()
	{
		Game.Race();
		Times_Controller.times = 99;
		Game.Run("send Player Times");
		Assert.Equal(99, Times_Controller.times);
		Controller.can_play = false;
		Game.Run("send Player Surpass", "send Player Score_M", "send Player Times", "send Player TimeAdd");
		Assert.Equal((0, 99), (Controller.score, Times_Controller.times));
		Assert.Null(GameObject.Find("effect_surpass(Clone)"));
		Assert.Null(GameObject.Find("effect_timeadd(Clone)"));
	}

	[Fact]
	public void A_crash_stops_the_bike_the_camera_coasts_and_the_continue_screen_comes_after_1_s ()
	{
		Game.Race("wait 1");
		// While the bike is riding, the camera trails 10 behind it on z.
		Assert.Equal(Game.Position("Player").z - 10, Game.Position("MainCamera").z, 1);
		Game.Run("send Player Crash", "wait 0.5");
		float z = Game.Position("Player").z;
		float camera = Game.Position("MainCamera").z;
		Assert.False(Controller.can_play);
		Assert.Equal(0, Player.speed_actual);
		Assert.InRange(z - Game.Position("effect_crash(Clone)").z, 0, 2);
		Assert.Null(GameObject.Find("Canvas_Continue_Crashed(Clone)"));
		Game.Run("wait 0.5");
		Assert.Equal(z, Game.Position("Player").z);
		float coasted = Game.Position("MainCamera").z;
		// After the crash the bike stays put while the camera keeps moving forward and ends up
		// past the bike.
		Assert.True(coasted > camera && coasted > z);
		Assert.NotNull(GameObject.Find("Canvas_Continue_Crashed(Clone)"));
	}

	[Fact]
	public void A_crash_is_ignored_while_the_model_blinks_for_2_2_s ()
	{
		Game.Race("send Player Spawn", "wait 0.1");
		Player player = Game.Get<Player>("Player");
		// Spawn starts the blinking, and 0.1 s in the model is hidden.
		Assert.False(player.player_object.activeSelf);
		Game.Run("send Player Crash", "wait 0.1");
		Assert.True(Controller.can_play);
		Assert.Null(GameObject.Find("effect_crash(Clone)"));
		Game.Run("wait 2");
		Assert.True(player.player_object.activeSelf);
		// By 2.2 s in total the blinking has ended, with the model shown and spawn cleared.
		Assert.False(player.spawn);
	}

	[Fact]
	public void Times_up_stops_play_and_shows_its_continue_screen_after_0_2_s ()
	{
		Game.Race("send Player TimesUp");
		Assert.False(Controller.can_play);
		Assert.Null(GameObject.Find("Canvas_Continue_TimesUp(Clone)"));
		Game.Run("wait 0.2");
		Assert.NotNull(GameObject.Find("Canvas_Continue_TimesUp(Clone)"));
	}
}
