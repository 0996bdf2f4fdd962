/*
 * Drives the race through Game's command strings and checks effects by their outcomes: the camera
 * under turbo, the shadow and dust while the bike is in the air, how long a star effect clone
 * lives, and neon signs being thinned out and animated.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests
{
	[Fact]
	public void The_camera_shakes_under_turbo_dust_and_shadow_go_in_the_air_and_effects_go_after_their_time ()
	{
		Game.Race("set Player.turbo true", "wait 0.1");
		Assert.InRange(Game.Position("MainCamera").y, 4.5f, 4.6f);
		Game.Run("set Player.jump true", "wait 0.3");
		Assert.False(Game.Get<Renderer>("shadow").enabled);
		Assert.False(Game.Get<ParticleSystem>("dust").isPlaying);
		Game.Run("set Player.jump false", "wait 2");
		// Two seconds after releasing jump the bike is back at ground height -0.57, the same
		// ground y the rival tests use.
		Assert.Equal(-0.57f, Game.Position("Player").y);
		Assert.True(Game.Get<Renderer>("shadow").enabled);
		Assert.True(Game.Get<ParticleSystem>("dust").isPlaying);
		// The 0.96 s wait plus the 0.04 s wait bracket the star effect's removal at 1 s after
		// Score_M.
		Game.Run("send Player Score_M", "wait 0.96");
		Assert.NotNull(GameObject.Find("effect_star(Clone)"));
		Game.Run("wait 0.04");
		Assert.Null(GameObject.Find("effect_star(Clone)"));
	}

	[Fact]
	public void Neon_removes_4_signs_in_9_and_blinks_the_rest ()
	{
		Game.Start("wait 4.1", "load GamePlay");
		// The loop makes 899 signs. Keeping 5 in 9 would leave about 499, and the 420..580 window
		// leaves room on either side.
		for (int i = 1; i < 900; i++) new GameObject("Neon", typeof(Neon), typeof(Renderer));
		Game.Run("wait 0.02");
		GameObject[] signs = Engine.live.Where(obj => obj.GetComponent<Neon>()).ToArray();
		Assert.InRange(signs.Length, 420, 580);
		// The texture offset is sampled here and compared 0.2 s later to see the blink move it.
		Material material = signs[0].GetComponent<Renderer>().material;
		Vector2 offset = material.GetTextureOffset("_MainTex");
		Game.Run("wait 0.2");
		Assert.NotEqual(offset.x, material.GetTextureOffset("_MainTex").x);
	}
}
