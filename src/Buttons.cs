/*
 * Restarts from level one: wipes all saved prefs and the static kill, death and end-game values,
 * stores level 1 and three hearts, then reloads the current scene.
 */
using UnityEngine;



public class Buttons : MonoBehaviour {





	public void Reload(){

		Level_manager.all=false;
		Health.kol_h=0;
		Ufo.kol_kills=0;
		PlayerPrefs.DeleteAll();
		Save.level=1;
		// Raising cont after DeleteAll keeps it above 1 whenever it was at least 1, so
		// menu.Continue still accepts it after the restart.
		menu.cont=menu.cont+1;
		PlayerPrefs.SetInt("cont",menu.cont);
		Save.hearts=3;
		PlayerPrefs.SetInt("level",Save.level);
		PlayerPrefs.SetInt("hearts",Save.hearts);
		Application.LoadLevel(Application.loadedLevel);

	}



}
