/*
 * Marks its GameObject to persist across scene loads, so the object outlives scene changes.
 */
using UnityEngine;

public class audio : MonoBehaviour {


void Awake(){


		DontDestroyOnLoad (gameObject);

		
	}
}
