/*
 * Tests the rival: its shown speed and how it closes on top speed; what happens when it is left
 * behind, where the position drops by one and either a new rival or the finish line appears ahead;
 * its jump; and the clamp to its lane limits. LeaveBehind sets up the left-behind case for the
 * first two tests.
 */
using UnityEngine;
using Xunit;

public class RivalTests
{
	/// <summary>Puts the rival 21 behind the player for a frame; its z there.</summary>
	static float LeaveBehind ()
	{
		float z = Game.Position("Player").z - 21;
		GameObject.Find("Rival").transform.position = new Vector3(0, -0.57f, z);
		Game.Run("wait 0.02");
		return z;
	}

	[Fact]
	public void A_rival_starts_at_100_to_159_closes_on_the_top_speed_and_when_left_behind_brings_a_new_one_600_to_799_ahead ()
	{
		Game.Race();
		Challenger rival = Game.Get<Challenger>("Challenger");
		Assert.InRange(rival.speed_show, 100, 159);
		Game.Run("wait 3");
		Assert.InRange(rival.speed_show, 138.5f, 140.5f);
		float z = LeaveBehind();
		Assert.Equal(9, Position_Controller.position);
		int frames = 1;
		// Polls in 0.02 s steps and gives up at 300. The allowed 50 to 251 steps come to about 1
		// to 5 s before the new rival appears.
		while (!GameObject.Find("Rival(Clone)") && frames < 300)
		{
			Game.Run("wait 0.02");
			frames++;
		}
		Assert.InRange(frames, 50, 251);
		// The new rival's distance is measured from the z the old one was left at.
		Assert.InRange(Game.Position("Rival(Clone)").z - z, 600, 799);
		Assert.Null(GameObject.Find("Rival"));
	}

	[Fact]
	public void Below_third_place_a_rival_left_behind_brings_the_finish_line_800_ahead ()
	{
		Game.Race();
		Position_Controller.position = 2;
		float z = LeaveBehind();
		Assert.Equal(1, Position_Controller.position);
		// The finish line sits exactly 800 past the z the rival was left at.
		Assert.Equal(z + 800, Game.Position("finishline(Clone)").z);
		Assert.Null(GameObject.Find("Rival(Clone)"));
	}

	[Fact]
	public void A_rival_jumps_and_falls_back_and_keeps_within_its_lane_limits ()
	{
		Game.Race("send Challenger Jump", "wait 0.3");
		Assert.True(Game.Position("Rival").y > 1);
		Game.Run("wait 2");
		Assert.Equal(-0.57f, Game.Position("Rival").y);
		GameObject.Find("Rival").transform.position = new Vector3(30, -0.57f, Game.Position("Rival").z);
		Game.Run("wait 0.02");
		Assert.Equal(Challenger.limit_right, Game.Position("Rival").x);
	}
}
