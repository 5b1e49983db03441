/*
 * When enabled, reloads the death count from the "death" pref into Health.kol_h and shows it as
 * wasted lives.
 */
using UnityEngine;
using UnityEngine.UI;

public class all_manager : MonoBehaviour {
	public GameObject waste;


void  OnEnable (){
		Health.kol_h = PlayerPrefs.GetInt("death");
		waste.GetComponent<Text>().text = "Wasted lives:" + Health.kol_h;
}

}
