/*
 * Manages hearts and respawning through the static instance h. Dec_health logs a death in kol_h
 * and the "death" pref, spends a heart, and spawns a new player at pos. Heatlh_update, which
 * callers run right after, shows game over at zero hearts and prints the count.
 */
using UnityEngine;
using UnityEngine.UI;


public class Health : MonoBehaviour {
public static Health h;
public GameObject player;
public Vector2 pos;
public GameObject[] mas;
public GameObject gameover;
public static int kol_h;
public GameObject controls;
public int hearts=3;

 void Awake() {
		h =this;
		gameover.SetActive(false);
		}

	public void Dec_health(){
		kol_h++;
		PlayerPrefs.SetInt("death",kol_h);
		hearts--;
		// Clears the static count of lost hands in Player_health so the new body starts with both.
		Player_health.h=0;
		GameObject n=Instantiate(player,pos,Quaternion.identity);
		mas = GameObject.FindGameObjectsWithTag("ufo");
		for(int i=0;i<mas.Length;i++){
			// Retargets every ufo's Rotate_around at the respawned torso, because the old player
			// is being destroyed.
			mas[i].GetComponent<Rotate_around>().player=n.transform.Find("torso");
		}

	}
	public void Heatlh_update(){
		if(hearts<=0){
			hearts=0;
			gameover.SetActive(true);
			controls.SetActive(false);
			// Time is slowed to 0.0001 rather than stopped, and it returns to 1 once hearts are
			// positive.
			Time.timeScale=0.0001f;
		}else{
			gameover.SetActive(false);
			controls.SetActive(true);
			Time.timeScale =1f;
			
		}
		GetComponent<Text>().text=hearts.ToString();
	}
}
