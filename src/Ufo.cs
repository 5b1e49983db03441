/*
 * Enemy ship: each bullet hit tints it color_enemy for 0.8 s and costs one health.
 */
using UnityEngine;


public class Ufo : MonoBehaviour {
public Color32 color_normal;
public Color32 color_enemy;
public int healthes;
int health;
public GameObject explosion;
public GameObject next_ufo;

public static int  kol_kills;

void Start () {
	health = healthes;
}
	
void  OnCollisionEnter2D (Collision2D other) {
		if(other.collider.tag =="bullet") {
		gameObject.GetComponent<SpriteRenderer>().color = color_enemy;
		health--;
		Destroy(other.gameObject);
		Invoke("Normal_color",0.8f);
		    
		}
	}
void  Update (){
		
		// Dies only once health drops below zero, so healthes 2 takes three hits. Death spawns an
		// explosion, spawns next_ufo at the fixed spawn point, and adds a kill to the static total
		// and the "kills" pref.
		if(health<0) {
		Instantiate (explosion, transform.position, Quaternion.identity);
		Instantiate (next_ufo, new Vector2(0.16f,9.6f), Quaternion.identity);
		kol_kills=kol_kills+1;
		PlayerPrefs.SetInt("kills",kol_kills);
		Destroy(gameObject);
		}
}
void Normal_color(){
		gameObject.GetComponent<SpriteRenderer>().color = color_normal;
	}
}
