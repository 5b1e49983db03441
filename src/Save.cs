/*
 * Persists progress through PlayerPrefs and sets up the scene's first ufo. Awake loads the saved
 * level and hearts into statics, and Start applies them. Save_all writes the current values back.
 */
using UnityEngine;


public class Save : MonoBehaviour {
public GameObject[] ufo;

public static int  level;

public static int  hearts;
public bool  load;


/// <summary>
/// Copies the live level and hearts from the Level_manager and Health instances, then writes both
/// to prefs.
/// </summary>
public void Save_all(){
		level=Level_manager.l.level;
		hearts=Health.h.hearts;

		PlayerPrefs.SetInt ("level", level);
		PlayerPrefs.SetInt ("hearts", hearts);
	
}


/// <summary>
/// Spawns the ufo prefab for the saved level at the shared spawn point: levels 1 to 11 use
/// ufo[level - 1]. Any other level, including 0 when no pref exists, falls back to ufo[0].
/// </summary>
void  Proverka (){
		switch (level) {


						case 1:
								Instantiate (ufo [0], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 2:
								Instantiate (ufo [1], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 3:
								Instantiate (ufo [2], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 4:
								Instantiate (ufo [3], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 5:
								Instantiate (ufo [4], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 6:
								Instantiate (ufo [5], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 7:
								Instantiate (ufo [6], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 8:
								Instantiate (ufo [7], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 9:
								Instantiate (ufo [8], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 10:
								Instantiate (ufo [9], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
						case 11:
								Instantiate (ufo [10], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
				default:
								Instantiate (ufo [0], new Vector2 (0.16f, 9.6f), Quaternion.identity);
								break;
				
		
		}
	
}
/// <summary>
/// Missing keys read as 0, so a fresh install starts at level 0 with zero hearts.
/// </summary>
void  Awake (){
						level = PlayerPrefs.GetInt ("level");
						hearts = PlayerPrefs.GetInt ("hearts");
		
	}


void Start (){

		if (load) {
			// Sets Level_manager one below the saved level, because Level_manager.Animation adds
			// one when lvl triggers it. With load off, Health keeps its default three hearts.
			Level_manager.l.level=level-1;
			Health.h.hearts=hearts;
			
		}
		
		
		// Runs before spawning so game over or the controls are shown from the first frame.
		Health.h.Heatlh_update ();
		Proverka ();
		
	}
}
