/*
 * Sits on one body part. Each enemy_bullet hit flashes blood for 0.8 s and costs one health point.
 */
using UnityEngine;

public class Player_health : MonoBehaviour {
public GameObject blood;
public GameObject dead;
public bool torso;
public bool hand;
public bool hand2;
public static int h;

public int health=100;

 void OnCollisionEnter2D (Collision2D other) {
		if(other.collider.tag =="enemy_bullet") {
			blood.SetActive(true);
			Invoke("Normal_char",0.8f);
			health--;
			Destroy(other.gameObject);
	

			// A dead torso costs a heart at once. Each dead hand adds to the shared static h. When
			// h reaches 2, the torso is untagged, a heart is lost and its movement controller is
			// removed. Either way the parent gets a Destroy component, which deletes it after two
			// seconds by default.
			if(health<=0){
				if(torso){
					print("torso_dead");
					transform.parent.gameObject.AddComponent<Destroy>();
					Health.h.Dec_health();
					Health.h.Heatlh_update();
				}
				if(hand){h++;}
				if(hand2){h++;}
				if(h==2){
					if(transform.parent.Find("torso")!=null){
					transform.parent.Find("torso").tag="Untagged";
					}
					Health.h.Dec_health();
					Health.h.Heatlh_update();
					transform.parent.gameObject.AddComponent<Destroy>();
					if(transform.parent.Find("torso")!=null){
						Destroy(transform.parent.Find("torso").GetComponent<FloatingPlayer2DController>());

					}
				}
				// The dead effect spawns and this part is removed whenever its health runs out,
				// even when the body survives.
				Instantiate(dead,transform.position,Quaternion.identity);
				Destroy(gameObject);
			}
		
		}
		
	}
	void Normal_char(){

		blood.SetActive(false);

	}
}
