using UnityEngine;

public class Destroy : MonoBehaviour {
public float time_life=2;
	// Use this for initialization
	 void Start () {
		// Removes this object time_life seconds after it starts, two by default.
		Invoke("Delete",time_life);
	}
	void Delete(){
		Destroy(gameObject);
	}
}
