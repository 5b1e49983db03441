/*
 * Turns this object every physics step toward the player. It aims along the vector from pivot to
 * the player. Start finds the Player-tagged object, and Health.Dec_health later swaps in a
 * respawned torso.
 */
using UnityEngine;

public class Rotate_around : MonoBehaviour {
private Vector3 dir;
public Transform player;
public Transform pivot;
private float angle;
public float speed;
	// Use this for initialization
	void Start () {

		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	void FixedUpdate () {
		if (player != null) {

			dir = player.transform.position - pivot.transform.position;
						// Converts the direction to degrees, for example dir (0, 1) gives 90.
						angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
						// Eases the rotation rather than snapping it: with speed 5 and a 0.02 s
						// step it closes 10% of the remaining gap each step.
						transform.rotation = Quaternion.Lerp (transform.localRotation, Quaternion.AngleAxis (angle, Vector3.forward), Time.deltaTime * speed);

				
				}
		}
}
