/*
 * On Start sets Level_manager.all, so Level_manager shows the end screen on its next Update.
 */
using UnityEngine;

public class bolean : MonoBehaviour {
     void Start(){

		Level_manager.all = true;
	}
}
