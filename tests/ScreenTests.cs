/*
 * Covers the pause and score table screens. Pause buttons restore time, sound and control, or
 * leave the race, except that Play after a crash gives no control back. The score table's buttons
 * show the banner, share, show the leaderboard, ask for ads and move on.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void Pause_Play_resumes_time_sound_and_control_Restart_loads_and_MainMenu_leaves ()
	{
		Game.Race();
		(Time.timeScale, Controller.paused, Controller.can_play) = (0, true, false);
		// The paused state is set by hand, with the engine sound stopped, so that Play's restoring
		// of the time scale, the flags and the sound can be seen.
		Game.Get<AudioSource>("Player").Stop();
		Game.Run("spawn Canvas_Pause", "send Canvas_Pause(Clone) Settings");
		Assert.NotNull(GameObject.Find("Canvas_Settings(Clone)"));
		Game.Run("send Canvas_Pause(Clone) Play");
		Assert.Equal((1, false, true), (Time.timeScale, Controller.paused, Controller.can_play));
		Assert.True(Game.Get<AudioSource>("Player").isPlaying);
		Assert.Null(GameObject.Find("Canvas_Pause(Clone)"));
		Game.Run("spawn Canvas_Pause", "send Canvas_Pause(Clone) Restart");
		Assert.NotNull(GameObject.Find("Canvas_Loading(Clone)"));
		Game.Run("send Canvas_Pause(Clone) MainMenu");
		Assert.NotNull(GameObject.Find("Canvas_Main_Menu"));
	}

	[Fact]
	public void Pause_Play_after_a_crash_gives_no_control_back ()
	{
		Game.Race("send Player Crash", "spawn Canvas_Pause", "send Canvas_Pause(Clone) Play");
		Assert.False(Controller.can_play);
	}

	[Fact]
	public void The_score_table_shows_the_banner_shares_opens_the_leaderboard_and_asks_for_ads ()
	{
		Game.Race("spawn Canvas_ScoreTable", "send Canvas_ScoreTable(Clone) Share", "send Canvas_ScoreTable(Clone) Ranking", "send Canvas_ScoreTable(Clone) Leaderboard");
		Assert.Contains("banner shown", Game.output.ToString());
		Assert.Contains("share", Game.log.ToString());
		// Ranking and Leaderboard each show the leaderboard, counted by splitting the output.
		Assert.Equal(2, Game.output.ToString().Split("leaderboard shown").Length - 1);
		Game.Run("send Canvas_ScoreTable(Clone) Next");
		Assert.Contains("video ad shown", Game.output.ToString());
		Assert.NotNull(GameObject.Find("Canvas_LevelComplete(Clone)"));
		Game.Run("spawn Canvas_ScoreTable", "send Canvas_ScoreTable(Clone) Restart");
		// Next asked for the first video ad, and Restart asks for the second.
		Assert.Equal(2, Game.output.ToString().Split("video ad shown").Length - 1);
		Assert.NotNull(GameObject.Find("level_01"));
		// Game.Race restarts the game from boot before the MainMenu button is checked.
		Game.Race("spawn Canvas_ScoreTable", "send Canvas_ScoreTable(Clone) MainMenu");
		Assert.NotNull(GameObject.Find("Canvas_Main_Menu"));
	}
}
