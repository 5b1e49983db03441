/*
 * When enabled, reloads the kill count from the "kills" pref into Ufo.kol_kills and shows it.
 */
using UnityEngine;
using UnityEngine.UI;


public class kills_manager : MonoBehaviour {
	
	
	void OnEnable () {
		Ufo.kol_kills = PlayerPrefs.GetInt("kills");
		GetComponent<Text>().text = "Killed ufo:" + Ufo.kol_kills;
		
	}

}
