/*
 * Fires amm clones along transform.right. Each physics step schedules Gun after a random 0 to 3 s
 * delay. Gun fires once, then cancels every still-pending Gun call, so shots come at irregular
 * intervals.
 */
using UnityEngine;

public class enemy_gun : MonoBehaviour {
public Transform amm;
public GameObject point;
public int speedAmm = 800;

void FixedUpdate() {
		Invoke ("Gun", Random.Range (0f, 3f));
	}
	void Gun (){

		Transform clone= Instantiate(amm, transform.position, transform.rotation);
		clone.GetComponent<Rigidbody2D>().AddForce(transform.right * speedAmm);
		CancelInvoke ("Gun");
		}
	}
