/*
 * Holds game-wide settings and saved progress in static fields that every scene reads, and boots
 * the game. Start fixes the resolution, keeps this object alive across scene loads, keeps the
 * screen awake and loads saved values through GetInt, then loads the MainMenu scene after four
 * seconds. GetInt fills each static from PlayerPrefs and substitutes a default for some values
 * stored as zero, which is what PlayerPrefs returns for a key that was never saved. Per-vehicle
 * stats exist for six slots, each with a current value and a fixed cap, while wheel, color and
 * helmet choices exist for ten slots.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Controller : MonoBehaviour
{

    /// <summary>
    /// Static, so Unity keeps no per-object copy; it starts as main_menu each time the game runs.
    /// </summary>
    public static  string menu = "main_menu";

	[System.NonSerialized]
	public static  bool can_play ;
	
	/// <summary>
	/// Cleared by GamePlay_Controller whenever a race scene starts.
	/// </summary>
	[System.NonSerialized]
	public static  bool paused ;
	
	/// <summary>
	/// Reset to 0 by GamePlay_Controller at the start of each race.
	/// </summary>
	[System.NonSerialized]
	public static  int score ;
	
	/// <summary>
	/// Loaded from the money key; a missing key gives 0, which is kept as is.
	/// </summary>
	[System.NonSerialized]
	public static  int money ;
	
	/// <summary>
	/// Selected vehicle slot; GetInt turns a stored 0 into 1 so a fresh install starts on the first
	/// slot.
	/// </summary>
	[System.NonSerialized]
	public static  int player_object = 1;
	
	/// <summary>
	/// Each of slots 01 to 06 has a topspeed, handling and braking value plus a matching _max. The
	/// current value comes from PlayerPrefs, while the _max is set from a constant on every load.
	/// </summary>
	[System.NonSerialized]
	public static  float player_object_01_topspeed;
	
	[System.NonSerialized]
	public static  float player_object_01_topspeed_max;
	
	[System.NonSerialized]
	public static  float player_object_01_handling;
	
	[System.NonSerialized]
	public static  float player_object_01_handling_max;
	
	[System.NonSerialized]
	public static  float player_object_01_braking;
	
	[System.NonSerialized]
	public static  float player_object_01_braking_max;
	
	[System.NonSerialized]
	public static  float player_object_02_topspeed;
	
	[System.NonSerialized]
	public static  float player_object_02_topspeed_max;
	
	[System.NonSerialized]
	public static  float player_object_02_handling;
	
	[System.NonSerialized]
	public static  float player_object_02_handling_max;
	
	[System.NonSerialized]
	public static  float player_object_02_braking;
	
	[System.NonSerialized]
	public static  float player_object_02_braking_max;
	
	[System.NonSerialized]
	public static  float player_object_03_topspeed;
	
	[System.NonSerialized]
	public static  float player_object_03_topspeed_max;
	
	[System.NonSerialized]
	public static  float player_object_03_handling;
	
	[System.NonSerialized]
	public static  float player_object_03_handling_max;
	
	[System.NonSerialized]
	public static  float player_object_03_braking;
	
	[System.NonSerialized]
	public static  float player_object_03_braking_max;
	
	[System.NonSerialized]
	public static  float player_object_04_topspeed;
	
	[System.NonSerialized]
	public static  float player_object_04_topspeed_max;
	
	[System.NonSerialized]
	public static  float player_object_04_handling;
	
	[System.NonSerialized]
	public static  float player_object_04_handling_max;
	
	[System.NonSerialized]
	public static  float player_object_04_braking;
	
	[System.NonSerialized]
	public static  float player_object_04_braking_max;
	
	[System.NonSerialized]
	public static  float player_object_05_topspeed;
	
	[System.NonSerialized]
	public static  float player_object_05_topspeed_max;
	
	[System.NonSerialized]
	public static  float player_object_05_handling;
	
	[System.NonSerialized]
	public static  float player_object_05_handling_max;
	
	[System.NonSerialized]
	public static  float player_object_05_braking;
	
	[System.NonSerialized]
	public static  float player_object_05_braking_max;
	
	[System.NonSerialized]
	public static  float player_object_06_topspeed;
	
	[System.NonSerialized]
	public static  float player_object_06_topspeed_max;
	
	[System.NonSerialized]
	public static  float player_object_06_handling;
	
	[System.NonSerialized]
	public static  float player_object_06_handling_max;
	
	[System.NonSerialized]
	public static  float player_object_06_braking;
	
	[System.NonSerialized]
	public static  float player_object_06_braking_max;
	
	/// <summary>
	/// Wheel, color and helmet choices cover slots 01 to 10. The initializer of 1 lasts only until
	/// GetInt runs, which stores whatever PlayerPrefs returns, and that is 0 for a key never saved.
	/// </summary>
	[System.NonSerialized]
	public static  int player_object_01_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_02_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_03_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_04_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_05_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_06_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_07_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_08_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_09_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_10_wheel = 1;
	
	[System.NonSerialized]
	public static  int player_object_01_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_02_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_03_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_04_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_05_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_06_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_07_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_08_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_09_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_10_color = 1;
	
	[System.NonSerialized]
	public static  int player_object_01_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_02_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_03_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_04_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_05_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_06_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_07_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_08_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_09_helmet = 1;
	
	[System.NonSerialized]
	public static  int player_object_10_helmet = 1;
	
	/// <summary>
	/// GetInt maps a stored 0 to 1, so level starts at 1.
	/// </summary>
	[System.NonSerialized]
	public static  int level = 1;
	
	/// <summary>
	/// Stored as an on/off flag where 0, the value of a missing key, means the music plays.
	/// </summary>
	[System.NonSerialized]
	public static  int music;
	
	/// <summary>
	/// Read from PlayerPrefs by GetInt; a missing key gives 0.
	/// </summary>
	[System.NonSerialized]
	public static  float music_volume;

	/// <summary>
	/// Read from PlayerPrefs without a default, so a missing key gives 0.
	/// </summary>
	[System.NonSerialized]
	public static  int controls;

	/// <summary>
	/// Runs as a coroutine: setup happens on the first frame, then the MainMenu scene loads four
	/// seconds later.
	/// </summary>
	public virtual  IEnumerator Start (){

		Screen.SetResolution(1280,800,true);
		
		// Keeps this object and its AudioSource alive when MainMenu and later scenes load, so the
		// music is not cut off.
		DontDestroyOnLoad(transform.gameObject);
		
		// The screen never dims during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// Runs before the menu loads so every static is filled before other scenes read it.
		GetInt();
		
		//STARTING GAME
		
		yield return new WaitForSeconds(4);
		
		 // Four seconds after Start, MainMenu replaces the current scene while this object stays.
		 Application.LoadLevel("MainMenu");

	}

	/// <summary>
	/// Reads the saved settings into the statics, and calling it again just overwrites each field
	/// from PlayerPrefs. It needs an AudioSource on this object, since it starts or stops one.
	/// </summary>
	public virtual  void GetInt (){

		money = PlayerPrefs.GetInt("money");

		player_object = PlayerPrefs.GetInt("player_object");
		// A saved 0 and a missing key look the same, so both fall back to slot 1.
		if(player_object == 0)
		player_object = 1;
		
		music = PlayerPrefs.GetInt("music");
		music_volume = PlayerPrefs.GetFloat("music_volume");
		
		// Applied right after loading so the persistent AudioSource matches the saved choice
		// before the menu appears.
		if(music == 0)
		GetComponent<AudioSource>().Play();
		else
		GetComponent<AudioSource>().Stop();
		
		controls = PlayerPrefs.GetInt("controls");
		
		// For slot 01, a stored 0.0 is treated as unsaved and replaced by a starting value; for
		// example, topspeed 0 becomes 0.4 against a cap of 0.5.
		player_object_01_topspeed = PlayerPrefs.GetFloat("player_object_01_topspeed");
		player_object_01_handling = PlayerPrefs.GetFloat("player_object_01_handling");
		player_object_01_braking = PlayerPrefs.GetFloat("player_object_01_braking");
		
		if(player_object_01_topspeed == 0)
		player_object_01_topspeed = 0.4f;
		
		// Caps are never read from PlayerPrefs; they are reassigned here on every load, so
		// changing a constant changes the cap for existing saves too.
		player_object_01_topspeed_max = 0.5f;
		
		if(player_object_01_handling == 0)
		player_object_01_handling = 0.3f;
		
		player_object_01_handling_max = 0.4f;
		
		if(player_object_01_braking == 0)
		player_object_01_braking = 0.3f;
		
		player_object_01_braking_max = 0.4f;
		
		
		//OBJ 02
		
		player_object_02_topspeed = PlayerPrefs.GetFloat("player_object_02_topspeed");
		// Slots 02 to 06 follow the same pattern with higher defaults and caps; for example, slot
		// 02 topspeed starts at 0.5 with a cap of 0.6.
		player_object_02_handling = PlayerPrefs.GetFloat("player_object_02_handling");
		player_object_02_braking = PlayerPrefs.GetFloat("player_object_02_braking");
		
		if(player_object_02_topspeed == 0)
		player_object_02_topspeed = 0.5f;
		
		player_object_02_topspeed_max = 0.6f;
		
		if(player_object_02_handling == 0)
		player_object_02_handling = 0.45f;
		
		player_object_02_handling_max = 0.55f;
		
		if(player_object_02_braking == 0)
		player_object_02_braking = 0.42f;
		
		player_object_02_braking_max = 0.52f;
		
		//OBJ 03
		
		player_object_03_topspeed = PlayerPrefs.GetFloat("player_object_03_topspeed");
		player_object_03_handling = PlayerPrefs.GetFloat("player_object_03_handling");
		player_object_03_braking = PlayerPrefs.GetFloat("player_object_03_braking");
		
		if(player_object_03_topspeed == 0)
		player_object_03_topspeed = 0.6f;
		
		player_object_03_topspeed_max = 0.7f;
		
		if(player_object_03_handling == 0)
		player_object_03_handling = 0.57f;
		
		player_object_03_handling_max = 0.67f;
		
		if(player_object_03_braking == 0)
		player_object_03_braking = 0.53f;
		
		player_object_03_braking_max = 0.64f;
		
		//OBJ 04
		
		player_object_04_topspeed = PlayerPrefs.GetFloat("player_object_04_topspeed");
		player_object_04_handling = PlayerPrefs.GetFloat("player_object_04_handling");
		player_object_04_braking = PlayerPrefs.GetFloat("player_object_04_braking");
		
		if(player_object_04_topspeed == 0)
		player_object_04_topspeed = 0.8f;
		
		player_object_04_topspeed_max = 0.9f;
		
		if(player_object_04_handling == 0)
		player_object_04_handling = 0.64f;
		
		player_object_04_handling_max = 0.74f;
		
		if(player_object_04_braking == 0)
		player_object_04_braking = 0.64f;
		
		player_object_04_braking_max = 0.76f;
		
		//OBJ 05
		
		player_object_05_topspeed = PlayerPrefs.GetFloat("player_object_05_topspeed");
		player_object_05_handling = PlayerPrefs.GetFloat("player_object_05_handling");
		player_object_05_braking = PlayerPrefs.GetFloat("player_object_05_braking");
		
		if(player_object_05_topspeed == 0)
		player_object_05_topspeed = 0.85f;
		
		player_object_05_topspeed_max = 0.94f;
		
		if(player_object_05_handling == 0)
		player_object_05_handling = 0.78f;
		
		player_object_05_handling_max = 0.88f;
		
		if(player_object_05_braking == 0)
		player_object_05_braking = 0.72f;
		
		player_object_05_braking_max = 0.84f;
		
		//OBJ 06
		
		player_object_06_topspeed = PlayerPrefs.GetFloat("player_object_06_topspeed");
		player_object_06_handling = PlayerPrefs.GetFloat("player_object_06_handling");
		player_object_06_braking = PlayerPrefs.GetFloat("player_object_06_braking");
		
		if(player_object_06_topspeed == 0)
		player_object_06_topspeed = 0.9f;
		
		// Slot 06 reaches caps of 1 for topspeed and handling.
		player_object_06_topspeed_max = 1f;
		
		if(player_object_06_handling == 0)
		player_object_06_handling = 0.89f;
		
		player_object_06_handling_max = 1f;
		
		if(player_object_06_braking == 0)
		player_object_06_braking = 0.8f;
		
		player_object_06_braking_max = 0.9f;
		
		
		//WHEELS
		
		player_object_01_wheel = PlayerPrefs.GetInt("player_object_01_wheel");
		// Unlike the stats, wheels have no zero check, so a never-saved slot reads 0 rather than
		// the initializer's 1.
		player_object_02_wheel = PlayerPrefs.GetInt("player_object_02_wheel");
		player_object_03_wheel = PlayerPrefs.GetInt("player_object_03_wheel");
		player_object_04_wheel = PlayerPrefs.GetInt("player_object_04_wheel");
		player_object_05_wheel = PlayerPrefs.GetInt("player_object_05_wheel");
		player_object_06_wheel = PlayerPrefs.GetInt("player_object_06_wheel");
		player_object_07_wheel = PlayerPrefs.GetInt("player_object_07_wheel");
		player_object_08_wheel = PlayerPrefs.GetInt("player_object_08_wheel");
		player_object_09_wheel = PlayerPrefs.GetInt("player_object_09_wheel");
		player_object_10_wheel = PlayerPrefs.GetInt("player_object_10_wheel");
		
		// Colors follow the same rule: the stored value or 0.
		player_object_01_color = PlayerPrefs.GetInt("player_object_01_color");
		player_object_02_color = PlayerPrefs.GetInt("player_object_02_color");
		player_object_03_color = PlayerPrefs.GetInt("player_object_03_color");
		player_object_04_color = PlayerPrefs.GetInt("player_object_04_color");
		player_object_05_color = PlayerPrefs.GetInt("player_object_05_color");
		player_object_06_color = PlayerPrefs.GetInt("player_object_06_color");
		player_object_07_color = PlayerPrefs.GetInt("player_object_07_color");
		player_object_08_color = PlayerPrefs.GetInt("player_object_08_color");
		player_object_09_color = PlayerPrefs.GetInt("player_object_09_color");
		player_object_10_color = PlayerPrefs.GetInt("player_object_10_color");
		
		// Helmets likewise take the stored value or 0.
		player_object_01_helmet = PlayerPrefs.GetInt("player_object_01_helmet");
		player_object_02_helmet = PlayerPrefs.GetInt("player_object_02_helmet");
		player_object_03_helmet = PlayerPrefs.GetInt("player_object_03_helmet");
		player_object_04_helmet = PlayerPrefs.GetInt("player_object_04_helmet");
		player_object_05_helmet = PlayerPrefs.GetInt("player_object_05_helmet");
		player_object_06_helmet = PlayerPrefs.GetInt("player_object_06_helmet");
		player_object_07_helmet = PlayerPrefs.GetInt("player_object_07_helmet");
		player_object_08_helmet = PlayerPrefs.GetInt("player_object_08_helmet");
		player_object_09_helmet = PlayerPrefs.GetInt("player_object_09_helmet");
		player_object_10_helmet = PlayerPrefs.GetInt("player_object_10_helmet");
		
		level = PlayerPrefs.GetInt("level");
		
		// As with player_object, 0 is taken as unsaved and becomes 1.
		if(level == 0)
		level = 1;


	}

}
