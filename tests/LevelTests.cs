/*
 * Checks the level flow: open and closed map sprites and the turning star on the reached level,
 * the loading screen handing over to the map after 1 s, and level complete raising and saving the
 * level unless the map prefab has start set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	[Fact]
	public void The_map_opens_levels_up_to_the_reached_one_and_the_star_turns_on_it ()
	{
		Game.Start();
		// The save is written before the boot wait, so the map opened afterwards sees level 3.
		PlayerPrefs.SetInt("level", 3);
		Game.Run("wait 4.1", "load Levels", "wait 0.02");
		Assert.Equal("level_open", Game.Get<Image>("level_03").sprite.name);
		Assert.Equal("level_closed", Game.Get<Image>("level_04").sprite.name);
		RectTransform star = Game.Get<RectTransform>("Level_Star");
		Assert.Equal(Game.Get<RectTransform>("level_03").localPosition, star.localPosition);
		float angle = star.rotation.eulerAngles.z;
		Game.Run("wait 0.1");
		Assert.True(star.rotation.eulerAngles.z < angle);
	}

	[Fact]
	public void The_loading_screen_opens_the_map_after_1_s ()
	{
		Game.Start("wait 4.1", "send Canvas_Main_Menu Play_01", "wait 0.96");
		Assert.Null(GameObject.Find("level_01"));
		Game.Run("wait 0.04");
		Assert.NotNull(GameObject.Find("level_01"));
	}

	[Fact]
	public void Level_complete_raises_and_saves_the_level_after_1_s_and_opens_the_map_4_s_later ()
	{
		// Next on the score table leads to the level complete screen, and 1 s later the level has
		// gone from 1 to 2, both in memory and in prefs.
		Game.Start("wait 4.1", "load GamePlay", "spawn Canvas_ScoreTable", "send Canvas_ScoreTable(Clone) Next", "wait 1");
		Assert.True(Game.Get<AudioSource>("Canvas_LevelComplete(Clone)").isPlaying);
		Assert.Equal((2, 2), (Controller.level, PlayerPrefs.GetInt("level")));
		// Waits of 3.96 s and then 0.04 s bracket the map opening 4 s after the save.
		Game.Run("wait 3.96");
		Assert.Null(GameObject.Find("level_01"));
		Game.Run("wait 0.04");
		Assert.NotNull(GameObject.Find("level_01"));
	}

	[Fact]
	public void Level_complete_with_start_set_only_saves_the_level ()
	{
		Game.Start("wait 4.1", "load GamePlay");
		// This changes the prefab itself rather than a clone, so the next spawned score table
		// carries a map with start set.
		Scenes.prefabs["Canvas_ScoreTable"].GetComponent<Canvas_ScoreTable>().next.GetComponent<Levels_Map>().start = true;
		Game.Run("spawn Canvas_ScoreTable", "send Canvas_ScoreTable(Clone) Next", "wait 1");
		Assert.False(Game.Get<AudioSource>("Canvas_LevelComplete(Clone)").isPlaying);
		Assert.Equal((1, 1), (Controller.level, PlayerPrefs.GetInt("level")));
	}
}
