/*
 * Spawns the Audio prefab only on the first Start in a run, since static i stays nonzero
 * afterwards.
 */
using UnityEngine;

public class Create_audio : MonoBehaviour {
	public static int  i;
	public GameObject Audio;
	
	void Start () {
		if(i==0){
			Instantiate(Audio);
			i++;

		}

	}
	
	void Update () {
	
	}
}
