/*
 * Pause menu buttons: Paus shows the panel and slows time to 0.0001. Resume hides the panel and
 * restores normal time.
 */
using UnityEngine;



public class Pause : MonoBehaviour {
	public GameObject pause;
	public int load;

	public void Paus(){

		pause.SetActive(true);
		Time.timeScale=0.0001f;

	}

	public void Resume(){
		
		pause.SetActive(false);
		
		Time.timeScale=1f;
	
	}

	public void Exit(){
		
		// Time must be restored before loading, because timeScale carries over into the next
		// scene.
		Time.timeScale=1f;
		Application.LoadLevel(load);
		
		
	}



}
