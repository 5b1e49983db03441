/*
 * Keeps the current level behind the static instance l. Once level reaches 12 or the static flag
 * all is set, Update shows the end screen and hides the level and control UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_manager : MonoBehaviour
{

	



	public int level;
	public GameObject lvl;
	public static Level_manager l; 
	public GameObject game_all;
	public GameObject levels;
	public GameObject controls;
	public static bool all;


	void Awake(){
		l =this;
	}




	void Update(){

		if(level >= 12 || all)
		{

			game_all.SetActive(true);
			Time.timeScale=0.0001f;
			levels.SetActive(false);
			controls.SetActive(false);

		}




	}





	/// <summary>
	/// Each call adds one level, for example 3 becomes 4, and plays the "level" clip on the label.
	/// </summary>
	public void Animation(){
			level ++;
		lvl.GetComponent<Text>().text = "LEVEL: " + level;
		lvl.GetComponent<Animation>().Play("level");
	


	}



}
