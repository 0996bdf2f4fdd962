/*
 * Tests shop upgrades, which raise the chosen vehicle's stat, save it to prefs under that
 * vehicle's own key and hide the button once the stat is at its cap. Also covers the top bar
 * buttons and Shop_Controller opening a single shop after a delay.
 */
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
		// Values are compared to 4 decimal places because sums of floats are not exact.
		Assert.Equal(0.42f, Controller.player_object_01_topspeed, 4);
		Assert.Equal(0.32f, Controller.player_object_01_handling, 4);
		Assert.Equal(0.32f, Controller.player_object_01_braking, 4);
		Assert.Equal(0.42f, PlayerPrefs.GetFloat("player_object_01_topspeed"), 4);
		Assert.Equal(0.32f, PlayerPrefs.GetFloat("player_object_01_handling"), 4);
		Assert.Equal(0.32f, PlayerPrefs.GetFloat("player_object_01_braking"), 4);
		Assert.Equal(500, PlayerPrefs.GetInt("money"));
		Assert.True(Game.Get<Image>("Button_TopSpeed").enabled);

		// Top speed is set to 0.5 here, where Increase changes neither the value nor the saved
		// 0.42 and hides the button.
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
		// Vehicle 2's braking rises to 0.44 under its own key, while vehicle 1 keeps its 0.3.
		Assert.Equal(0.44f, Controller.player_object_02_braking, 4);
		Assert.Equal(0.44f, PlayerPrefs.GetFloat("player_object_02_braking"), 4);
		Assert.Equal(0.3f, Controller.player_object_01_braking, 4);
	}
}

public class TopBarTests
{
	[Fact]
	public void Shop_and_DailyBonus_open_their_screens ()
	{
		Game.Start("wait 4.1", "send Canvas_TopBar Shop", "send Canvas_TopBar DailyBonus");
		Assert.NotNull(GameObject.Find("Canvas_Shop(Clone)"));
		Assert.NotNull(GameObject.Find("Canvas_DailyBonus(Clone)"));
	}

	[Fact]
	public void Open_Shop_opens_one_shop_under_the_controller_after_0_4_s_and_never_two ()
	{
		// Waits of 0.36 s and then 0.06 s bracket the 0.4 s delay before menu_shop appears under
		// the controller.
		Game.Start("send Shop_Controller Open_Shop", "wait 0.36");
		Shop_Controller controller = Game.Get<Shop_Controller>("Shop_Controller");
		Assert.Null(GameObject.Find("menu_shop"));
		Game.Run("wait 0.06");
		Assert.Same(controller.transform, GameObject.Find("menu_shop").transform.parent);
		// can_open stays false right after the shop opens and is true again 0.4 s later.
		Assert.False(controller.can_open);
		Game.Run("wait 0.4");
		Assert.True(controller.can_open);
		Game.Run("send Shop_Controller Open_Shop", "wait 0.5");
		// Reopening the shop while a menu_shop exists must not add a second one.
		Assert.Single(Engine.live, obj => obj.name == "menu_shop");
	}
}
