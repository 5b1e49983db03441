/*
 * Spawns an amm clone every frame while Shoot_button.pressed holds, pushed along transform.right.
 * The fire rate therefore follows the frame rate.
 */
using UnityEngine;

public class gun : MonoBehaviour {

public Transform amm;
public GameObject point;
public int speedAmm = 800;



void Update () {
		if(Shoot_button.pressed){
		Transform clone= Instantiate(amm, transform.position, transform.rotation);
	 clone.GetComponent<Rigidbody2D>().AddForce(transform.right * speedAmm);
	
		}

	}

}
