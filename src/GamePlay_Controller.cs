using UnityEngine;
using System.Collections;


[System.Serializable]
public class GamePlay_Controller : MonoBehaviour
{

	public virtual  IEnumerator Start (){
		
		// Requires an object named HeyZap; DontRequireReceiver only tolerates a missing
		// Banner_Hide method.
		GameObject.Find("HeyZap").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
		   
		// Unpauses, resets the per-race counters and lets play begin each time this scene starts.
		Controller.paused = false;
		   
		//GAME SETTINGS
		   
		      Distance_Controller.distance = 0;
		      Controller.score = 0;
		      HighSpeed_Controller.highspeed = 0;
		      WrongWay_Controller.wrongway = 0;
		      Times_Controller.times = 1;
		      Position_Controller.position = 10;
		      Controller.can_play = true;
		      
		yield return new WaitForSeconds(1);
		
		GameObject.Find("HeyZap").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);

	}

	public virtual  void Update (){

	}

}
