/*
 * Moves a ufo along random waypoints. Start places it at waypoint 0, a random x from -8 to 7.2 at
 * height 8.3, and scatters the rest between x -5 and 5.
 */
using UnityEngine;


public class Ufo_waipoints : MonoBehaviour {
	
	public int currentRoutePoint = 0;
	public Vector3[] waypoints = new Vector3[5];
	public float speed = 1;
	
	void Start() {
		
		waypoints [0] =new Vector2 (Random.Range (-8.0f, 7.2f), 8.3f);
		  transform.position = waypoints [0];
		for(int i=1; i<waypoints.Length; i++){

			waypoints[i]=new Vector2(Random.Range(-5.0f, 5.0f),Random.Range(4.0f, 1.1f));

		}
		
	}
	
	void FixedUpdate() { 
		// MoveTowards lands exactly on the target, so this equality test succeeds when a waypoint
		// is reached.
		if (transform.position == waypoints [currentRoutePoint]) {
			currentRoutePoint++;
			if (currentRoutePoint == waypoints.Length) {
				// Wraps to 1, not 0, so the entry point is visited once. With five points the
				// order runs 0,1,2,3,4,1,2 and so on.
				currentRoutePoint = 1;
			}
		}
		
		// speed is a distance per physics step, not per second.
		transform.position = Vector2.MoveTowards (transform.position, waypoints [currentRoutePoint], speed);
		
	}
}
