/*
 * Drives the rider forward along z every frame by adding a turbo boost to a base speed, which
 * climbs toward a cap that itself slowly rises. It also handles jumping, clamping to the ground,
 * steering by tilt, buttons or mouse, and the lateral limits. Race state lives in static fields
 * that other scripts can read and set, and Start resets them because statics outlive a scene load.
 * The remaining public methods are event handlers: overtakes, extra time, and score and multiplier
 * pickups spawn effects only while Controller.can_play is true. Crash and TimesUp clear that flag,
 * so Update stops steering and the guarded events are ignored.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every instance and keeps its value across scene reloads
	/// until Start writes it again.
	/// </summary>
	public static bool braking;

	public static bool crashed;

	public static bool turning_right;

	public static bool turning_left;

	public bool spawn;

	public static bool turbo;

	public static  float turbo_speed;

	public static bool jump;

	public static bool shoot_animation;

	public float speed_show = 40f;

	/// <summary>
	/// Forward drift of the camera after a crash, in units per second; it decays by 8 per second,
	/// so from 80 it coasts for 10 s and about 400 units.
	/// </summary>
	private float camera_speed = 80;

	/// <summary>
	/// Lateral bounds for x, applied only while Controller.can_play is true.
	/// </summary>
	public static float limit_left = -17.4f;

	public static float limit_right = 22.4f;

	/// <summary>
	/// Recomputed each frame as speed_actual plus speed_turbo; speed_actual grows toward speed_max,
	/// which itself creeps upward.
	/// </summary>
	public static float speed = 40f;

	public static float speed_actual = 40f;

	public static float speed_max = 140f;

	public static float speed_turbo = 140f;

	public float zRot;

	public float zRot2;

	public float zRot3;

	public float smoothTime = 0.3f;

	public float yVelocity = 20f;

	public float player_object_rotation;

	public bool mouse;

	public GameObject continue_timesup;

	public GameObject continue_crashed;

	public GameObject effect_surpass;

	public GameObject effect_crash;

	public GameObject effect_timeadd;

	public GameObject effect_star;

	public GameObject main_camera;

	public GameObject shadow;

	public GameObject target;

	public GameObject[] player_object_prefab;

	public GameObject player_object;

	public AnimationClip animation_crash;

	public AudioClip audio_moto_cross;

	public AudioClip audio_moto_custom;

	public AudioClip audio_moto_super;

	public AudioClip audio_score;

	public AudioClip audio_score_G;

	public AudioClip audio_times;

	/// <summary>
	/// Vertical speed used for both rising and falling; Update resets it to 100 whenever the rider
	/// sits on the ground at y -0.57.
	/// </summary>
	public float jump_speed = 100f;

	public float pitch;

	public bool editor;

	public bool mainmenu;

	public virtual void Awake ()
	{
		// Controller.player_object selects the prefab; an index outside the array throws here.
		player_object = Instantiate(player_object_prefab[Controller.player_object]);
		Vector3 position = player_object.transform.position;
		position.x = transform.position.x;
		player_object.transform.position = position;
		position = player_object.transform.position;
		position.z = transform.position.z;
		player_object.transform.position = position;
		// Parented and named so that Start can look it up with GameObject.Find; Awake runs before
		// any Start, so the lookup sees the new object.
		player_object.transform.parent = transform;
		player_object.transform.name = "player_object";
		position = player_object.transform.position;
		position.x = transform.position.x;
		player_object.transform.position = position;
	}

	public virtual void Start ()
	{
		// In a race, every flag and speed goes back to its starting value, and speed_turbo starts
		// at 0, so turbo must ramp up from nothing.
		if (!mainmenu)
		{
			GetComponent<AudioSource>().Play();
			player_object = GameObject.Find("player_object");
			player_object.GetComponent<Animation>().CrossFade("Player_Run");
			target = GameObject.Find("target");
			main_camera = GameObject.Find("MainCamera");
			braking = false;
			crashed = false;
			turning_right = false;
			turning_left = false;
			speed = 40f;
			speed_actual = 40f;
			speed_max = 140f;
			speed_turbo = 0f;
			jump = false;
		}
		if (mainmenu == true)
		{
			// Values left by an earlier race go back to those of a first start, so the bike rides
			// the same on every visit.
			crashed = false;
			speed = 40f;
			speed_actual = 40f;
			speed_turbo = 140f;
			main_camera = GameObject.Find("MainCamera");
		}
	}

	public virtual void Update ()
	{
		Vector3 position;
		print(speed_max);
		// Forward motion uses last frame's speed_actual and speed_turbo; the increments further
		// down take effect on the next frame.
		speed = speed_actual + speed_turbo;
		speed_show = speed;
		position = transform.position;
		position.z = transform.position.z + (speed * Time.deltaTime);
		transform.position = position;
		// While jump stays true, the climb slows by 200 per second each second; starting from 100
		// it reaches zero after about 0.5 s and roughly 25 units of height.
		if (jump == true)
		{
			position = transform.position;
			position.y = transform.position.y + (jump_speed * Time.deltaTime);
			transform.position = position;
			if (jump_speed > 0f) jump_speed = jump_speed - ((200) * Time.deltaTime);
		}
		// Once jump is false the rider falls at jump_speed, which recovers toward 100 at 80 per
		// second.
		if (jump == false)
		{
			if (jump_speed < 100f) jump_speed = jump_speed + ((80) * Time.deltaTime);
			if (transform.position.y > -0.57f)
			{
				position = transform.position;
				position.y = transform.position.y - (jump_speed * Time.deltaTime);
				transform.position = position;
			}
		}
		// Ground level is y -0.57: any overshoot from a fall is snapped back, and the next check
		// then sees -0.57 below -0.56 and restores a full jump_speed.
		if (transform.position.y < -0.57f)
		{
			position = transform.position;
			position.y = -0.57f;
			transform.position = position;
		}
		if (transform.position.y < -0.56f) jump_speed = 100;
		// Speeds are zeroed every frame while crashed, overriding any ramp further down.
		if (crashed == true)
		{
			speed = 0;
			speed_actual = 0;
			speed_turbo = 0;
			position = main_camera.transform.position;
			position.z = main_camera.transform.position.z + (camera_speed * Time.deltaTime);
			main_camera.transform.position = position;
			if (camera_speed > 0f) camera_speed = camera_speed - ((8) * Time.deltaTime);
			if (camera_speed < 0f) camera_speed = 0;
		}
		if (Controller.can_play == true)
		{
			if (!crashed)
			{
				// Starting from 40, speed_actual gains 10 per second while speed_max gains 1, so
				// they meet near 151 after about 11 s.
				if (speed_actual < speed_max) speed_actual = speed_actual + ((10) * Time.deltaTime);
				speed_max = speed_max + ((1) * Time.deltaTime);
			}
			if (turbo == true)
			{
				// Turbo adds up to 40 on top of the base speed and reaches it in about a third of
				// a second at 120 per second; it drains at the same rate once released.
				if (speed_turbo < 40f) speed_turbo = speed_turbo + ((120) * Time.deltaTime);
				if (!shoot_animation) player_object.GetComponent<Animation>().CrossFade("Player_Turbo");
			}
			else
			{
				if (speed_turbo > 0f) speed_turbo = speed_turbo - ((120) * Time.deltaTime);
				if (speed_turbo < 0f) speed_turbo = 0;
				if (!shoot_animation) player_object.GetComponent<Animation>().CrossFade("Player_Run");
			}
			// Checked after the run and turbo fades, so the shoot animation takes over whenever
			// shoot_animation is set.
			if (shoot_animation == true) player_object.GetComponent<Animation>().CrossFade("Player_Shoot", 0.2f);
			if (turbo == true)
			{
				// Engine pitch follows turbo at 2 per second, rising toward 1.8 and falling back
				// toward 1.
				if (GetComponent<AudioSource>().pitch < 1.8f) GetComponent<AudioSource>().pitch = GetComponent<AudioSource>().pitch + ((2) * Time.deltaTime);
			}
			else if (GetComponent<AudioSource>().pitch > 1f) GetComponent<AudioSource>().pitch = GetComponent<AudioSource>().pitch - ((2) * Time.deltaTime);
			if (!editor)
			{
				// Tilt mode: sideways acceleration moves x at 140 units per second per g, and the
				// lean target is -60 degrees per g.
				if (Controller.controls == 0)
				{
					position = transform.position;
					position.x = transform.position.x + ((Input.acceleration.x * 140) * Time.deltaTime);
					transform.position = position;
					float zAngle = -Input.acceleration.x * 60f;
					// Lerp with t = deltaTime * 5 closes about 5 × deltaTime of the gap each
					// frame, roughly 8% at 60 fps, which smooths sensor noise.
					zRot = Mathf.Lerp(zRot, zAngle, Time.deltaTime * 5f);
					player_object.transform.rotation = Quaternion.Euler(new Vector3(0, -zRot, 0));
					player_object.transform.rotation = Quaternion.Euler(new Vector3(0, 0, zRot));
				}
				// Button mode: each held direction shifts x by 35 units per second and moves
				// player_object_rotation by 30 per second toward ±4; the whole transform then yaws
				// by twice that value, up to about 8 degrees.
				if (Controller.controls == 1)
				{
					transform.rotation = Quaternion.Euler(new Vector3(0, -player_object_rotation * 2, 0));
					if (turning_right == true)
					{
						position = transform.position;
						position.x = transform.position.x + ((35) * Time.deltaTime);
						transform.position = position;
						if (player_object_rotation > -4) player_object_rotation = player_object_rotation - ((30) * Time.deltaTime);
					}
					if (turning_left == true)
					{
						position = transform.position;
						position.x = transform.position.x - ((35) * Time.deltaTime);
						transform.position = position;
						if (player_object_rotation < 4) player_object_rotation = player_object_rotation + ((30) * Time.deltaTime);
					}
					// With no button held, the angle relaxes toward zero at 20 per second; with no
					// clamp, it settles within one frame's step of zero rather than exactly on it.
					if (!turning_right && !turning_left)
					{
						if (player_object_rotation < 0) player_object_rotation = player_object_rotation + ((20) * Time.deltaTime);
						if (player_object_rotation > 0) player_object_rotation = player_object_rotation - ((20) * Time.deltaTime);
					}
				}
			}
			// Editor mode steers with horizontal mouse movement at 180 units per axis unit per
			// second and leans the model locally.
			if (editor == true)
			{
				position = transform.position;
				position.x = transform.position.x + ((Input.GetAxis("Mouse X") * Time.deltaTime) * 180);
				transform.position = position;
				float zAngle = Input.GetAxis("Mouse X") * 160f;
				zRot3 = Mathf.Lerp(zRot3, zAngle, Time.deltaTime * 5f);
				player_object.transform.localRotation = Quaternion.Euler(new Vector3(0, zRot3 / 4, 0));
				player_object.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -zRot3 / 2));
			}
			// Clamping after every steering mode keeps x between limit_left and limit_right (-17.4
			// to 22.4 by default), whatever input moved it.
			if (transform.position.x > limit_right)
			{
				position = transform.position;
				position.x = limit_right;
				transform.position = position;
			}
			if (transform.position.x < limit_left)
			{
				position = transform.position;
				position.x = limit_left;
				transform.position = position;
			}
		}
	}

	/// <summary>
	/// Blinks the rider off and on 11 times in 0.1 s steps, 2.2 s in all, while spawn stays true so
	/// that Crash does nothing. Like Crash and TimesUp, it runs only when started as a coroutine; a
	/// plain call only builds the enumerator.
	/// </summary>
	public virtual IEnumerator Spawn ()
	{
		spawn = true;
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		player_object.SetActive(true);
		spawn = false;
	}

	public virtual void Surpass ()
	{
		if (Controller.can_play == true)
		{
			// An overtake is worth a flat 100 points, not scaled by the multiplier.
			Controller.score = Controller.score + (100);
			GameObject surpass_clone = Instantiate(effect_surpass);
			Vector3 position = surpass_clone.transform.position;
			position.x = transform.position.x + 1;
			position.y = transform.position.y + 3.6f;
			position.z = transform.position.z;
			surpass_clone.transform.position = position;
			// Parented to the camera so the popup moves with the view.
			surpass_clone.transform.parent = main_camera.transform;
		}
	}

	public virtual void TimeAdd ()
	{
		if (Controller.can_play == true)
		{
			GameObject timeadd_clone = Instantiate(effect_timeadd);
			Vector3 position = timeadd_clone.transform.position;
			position.x = transform.position.x + 1;
			position.y = transform.position.y + 3.6f;
			position.z = transform.position.z;
			timeadd_clone.transform.position = position;
			timeadd_clone.transform.parent = main_camera.transform;
		}
	}

	public virtual void Score_M ()
	{
		if (Controller.can_play == true)
		{
			// Points scale with Times_Controller.times: at a multiplier of 3 this adds 30, and
			// Score_G adds 150.
			Controller.score = Controller.score + (10 * Times_Controller.times);
			GetComponent<AudioSource>().PlayOneShot(audio_score);
			GameObject star_clone = Instantiate(effect_star);
			Vector3 position = star_clone.transform.position;
			position.x = transform.position.x;
			position.y = transform.position.y;
			position.z = transform.position.z + 6;
			star_clone.transform.position = position;
			// Parented to the rider so the star keeps pace 6 units ahead.
			star_clone.transform.parent = transform;
		}
	}

	public virtual void Score_G ()
	{
		if (Controller.can_play == true)
		{
			Controller.score = Controller.score + (50 * Times_Controller.times);
			GetComponent<AudioSource>().PlayOneShot(audio_score_G);
			GameObject star_clone = Instantiate(effect_star);
			Vector3 position = star_clone.transform.position;
			position.x = transform.position.x;
			position.y = transform.position.y;
			position.z = transform.position.z + 6;
			star_clone.transform.position = position;
			star_clone.transform.parent = transform;
		}
	}

	public virtual void Times ()
	{
		if (Controller.can_play == true)
		{
			// The multiplier stops at 99, but the sound and star still play on every pickup.
			if (Times_Controller.times < 99) Times_Controller.times++;
			GetComponent<AudioSource>().PlayOneShot(audio_times);
			GameObject star_clone = Instantiate(effect_star);
			Vector3 position = star_clone.transform.position;
			position.x = transform.position.x;
			position.y = transform.position.y;
			position.z = transform.position.z + 2;
			star_clone.transform.position = position;
			star_clone.transform.parent = transform;
		}
	}

	public virtual IEnumerator Crash ()
	{
		// Ignored once play has ended or during the Spawn blink, so a second hit does nothing.
		if (Controller.can_play == true && spawn == false)
		{
			speed = 0;
			turbo_speed = 0;
			// Clearing the rotation drops the yaw from button steering; Update no longer rewrites
			// it because can_play is about to become false.
			transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
			// Clearing can_play stops steering, the speed ramps and every guarded pickup handler.
			Controller.can_play = false;
			crashed = true;
			GetComponent<AudioSource>().Stop();
			GameObject effect_crash_clone = Instantiate(effect_crash);
			effect_crash_clone.transform.position = transform.position;
			transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
			// The continue prompt appears one second after the crash effect, while Update coasts
			// the camera forward.
			yield return new WaitForSeconds(1);
			Instantiate(continue_crashed);
		}
	}

	public virtual IEnumerator TimesUp ()
	{
		// Ends play unconditionally and shows the time-up prompt 0.2 s later.
		Controller.can_play = false;
		yield return new WaitForSeconds(0.2f);
		Instantiate(continue_timesup);
	}

	public void Main ()
	{
	}
}
