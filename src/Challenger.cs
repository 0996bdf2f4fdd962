/*
 * Moves a rival racer by shifting its parent object: Update advances it along z, runs a timed jump
 * on y and clamps x to the shared lane limits. When it falls more than 20 units behind the Player
 * object, it is marked crashed and stopped. Create_Challenger then spawns a new rival or the
 * finish line before destroying the parent.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Challenger : MonoBehaviour
{
	
	private float speed;
	private float speed_actual;
	private float speed_max;
	public float speed_show;
	
	private int position;
	
	private float position_01;
	private float position_02;
	private float position_03;
	
	private int life;
	
	[System.NonSerialized]
	public static  int limit_left = -13;
	
	[System.NonSerialized]
	public static  int limit_right = 16;
	
	public bool crashed;
	
	public GameObject effect_hit;
	public GameObject effect_hit_big;
	
	public GameObject player;
	
	public Challenger (){
		speed = 40f;
		speed_actual = 40f;
		speed_max = 140f;
		position = 1;
		position_01 = -11;
		position_02 = -1.3f;
		position_03 = 20;
		life = 10;
		jump_speed = 100f;
	}

	public virtual  void Start (){
		
		player = GameObject.Find("Player");
		
		life = 10;
		
		// Integer Random.Range excludes its upper bound, so position is 1 to 3 and speed is 100 to
		// 159.
		position = Random.Range(1,4);
		speed = Random.Range(100,160);
		speed_actual = 120f;
		
		speed_max = Player.speed_max-Random.Range(0,2);
		
		crashed = false;
		
	}

	public GameObject challenger;
	public GameObject effect_score_big;
	
	public bool jump;
	
	public float jump_speed;

	/// <summary>
	/// Holds jump true for 0.6 seconds, and Update does the vertical motion while it is set.
	/// </summary>
	public virtual  IEnumerator Jump (){
		
		jump = true;
		
		
		yield return new WaitForSeconds(0.6f);
		
		
		jump = false;
		
	}

	public virtual  void Update (){
		
		speed_show = speed;
		
		
		//JUMP
		if(jump == true){
			
			Vector3 parent_position = transform.parent.transform.position;
			parent_position.y = transform.parent.transform.position.y+jump_speed*Time.deltaTime;
			transform.parent.transform.position = parent_position;
			
			// From the reset value of 100, jump_speed drops 200 per second and stops changing once
			// it is no longer positive, so the rise lasts about 0.5 s and climbs roughly 25 units.
			if(jump_speed > 0)
			jump_speed = jump_speed-200*Time.deltaTime;
			
		}else{
			
			
			// After the jump the parent falls at jump_speed, which recovers 80 per second toward
			// 100, until it reaches the ground height of -0.57.
			if(jump_speed < 100)
			jump_speed = jump_speed+80*Time.deltaTime;
			
			if(transform.parent.transform.position.y > -0.57f){
				Vector3 parent_position = transform.parent.transform.position;
				parent_position.y = transform.parent.transform.position.y-jump_speed*Time.deltaTime;
				transform.parent.transform.position = parent_position;
			}
			
		}
		
		if(transform.parent.transform.position.y < -0.57f){
			Vector3 parent_position = transform.parent.transform.position;
			parent_position.y = -0.57f;
			transform.parent.transform.position = parent_position;
		}
		
		// This is only true on the ground after the clamp above, so every landing restores
		// jump_speed to 100 for the next jump.
		if(transform.parent.transform.position.y < -0.56f)
		jump_speed = 100;
		
		if(transform.position.z < player.transform.position.z-20 && crashed == false){
			
			crashed = true;
			speed = 0;
			
			StartCoroutine(Create_Challenger());
			
		}


		if(Player.crashed == false){
			
			// Eases speed toward speed_max at 20 per second. For example, going from 100 to a cap
			// of 139 takes about two seconds, after which the two checks keep it within one step
			// of the cap.
			if(speed < speed_max)
			speed = speed+20*Time.deltaTime;
			
			if(speed > speed_max)
			speed = speed-20*Time.deltaTime;
			
			
			
			if(crashed == true)
			speed = 0;
			
			Vector3 parent_position = transform.parent.transform.position;
			parent_position.z = transform.parent.transform.position.z+speed*Time.deltaTime;
			transform.parent.transform.position = parent_position;
			
		}else if(crashed == false){
			
			Vector3 parent_position = transform.parent.transform.position;
			parent_position.z = transform.parent.transform.position.z+180*Time.deltaTime;
			transform.parent.transform.position = parent_position;
			
		}



		
		
		if(transform.parent.transform.position.x > limit_right){
			Vector3 parent_position = transform.parent.transform.position;
			parent_position.x = limit_right;
			transform.parent.transform.position = parent_position;
		}
		
		if(transform.parent.transform.position.x < limit_left){
			Vector3 parent_position = transform.parent.transform.position;
			parent_position.x = limit_left;
			transform.parent.transform.position = parent_position;
		}
		
		
		
	}

	public GameObject finishline;

	public virtual  IEnumerator Create_Challenger (){
		
		
		// Each passed rival lowers the shared count by one. With one rival in play and a start
		// value of 10, counts 10 down to 3 each spawn a replacement, and the pass made at 2 spawns
		// the finish line, leaving 1.
		if(Position_Controller.position >= 3){
			
			
			Position_Controller.position = Position_Controller.position-1;
			
			yield return new WaitForSeconds(Random.Range(1,6));
			
			GameObject challenger_obj = Instantiate(challenger);
			Vector3 challenger_position = challenger_obj.transform.position;
			challenger_position.z = transform.position.z+Random.Range(600,800);
			challenger_obj.transform.position = challenger_position;
			Destroy(transform.parent.gameObject);
			
		}else{
			
			Position_Controller.position = Position_Controller.position-1;
			
			GameObject finishline_obj = Instantiate(finishline);
			Vector3 finishline_position = finishline_obj.transform.position;
			finishline_position.z = transform.position.z+800;
			finishline_obj.transform.position = finishline_position;
			
			Destroy(transform.parent.gameObject);
			
		}
		
	}

}
