/*
 * Holds the shared fire flag. Press sets it, Exit or a scene Start clears it, and gun fires every
 * frame while it is set.
 */
using UnityEngine;

public class Shoot_button : MonoBehaviour {

public static bool  pressed;
	// Use this for initialization
	void Start () {
		pressed=false;
	}
	public void Press(){
		pressed=true;
	}
	public void Exit(){
		pressed=false;
	}
}
