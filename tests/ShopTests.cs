using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	[Fact]
	public void Upgrades_raise_the_chosen_vehicles_stat_and_save_it_until_the_cap_hides_the_button ()
	{
		Game.Start("wait 4.1", "send Canvas_TopBar Shop");
		Controller.money = 500;
		Game.Run("send Button_TopSpeed Increase", "send Button_Handling Increase", "send Button_Braking Increase");
		Assert.Equal(0.42f, Controller.player_object_01_topspeed, 4);
		Assert.Equal(0.32f, Controller.player_object_01_handling, 4);
		Assert.Equal(0.32f, Controller.player_object_01_braking, 4);
		Assert.Equal(0.42f, PlayerPrefs.GetFloat("player_object_01_topspeed"), 4);
		Assert.Equal(0.32f, PlayerPrefs.GetFloat("player_object_01_handling"), 4);
		Assert.Equal(0.32f, PlayerPrefs.GetFloat("player_object_01_braking"), 4);
		Assert.Equal(500, PlayerPrefs.GetInt("money"));
		Assert.True(Game.Get<Image>("Button_TopSpeed").enabled);

		Controller.player_object_01_topspeed = 0.5f;
		Game.Run("send Button_TopSpeed Increase");
		Assert.Equal(0.5f, Controller.player_object_01_topspeed);
		Assert.Equal(0.42f, PlayerPrefs.GetFloat("player_object_01_topspeed"), 4);
		Assert.False(Game.Get<Image>("Button_TopSpeed").enabled);
	}

	[Fact]
	public void An_upgrade_goes_to_the_chosen_vehicle_under_its_own_key ()
	{
		Game.Start("wait 4.1", "send Canvas_Main_Menu Play_02", "send Canvas_TopBar Shop", "send Button_Braking Increase");
		Assert.Equal(0.44f, Controller.player_object_02_braking, 4);
		Assert.Equal(0.44f, PlayerPrefs.GetFloat("player_object_02_braking"), 4);
		Assert.Equal(0.3f, Controller.player_object_01_braking, 4);
	}
}
