/*
 * Main menu buttons. NewGame wipes prefs, adds 2 to the static cont, and saves cont, level 1 and
 * three hearts.
 */
using UnityEngine;


public class menu : MonoBehaviour {

public int load;
public int load1;
public static int cont;


	
public void NewGame (){
		PlayerPrefs.DeleteAll();
		cont=cont+2;
		PlayerPrefs.SetInt("cont",cont);
		PlayerPrefs.SetInt("level",1);
		PlayerPrefs.SetInt("hearts",3);
		Application.LoadLevel(load);
		
}
public void Continue (){
		cont=PlayerPrefs.GetInt("cont");
		// Continue accepts only counts above 1, which NewGame always produces from 0.
		if(cont>1){
			Application.LoadLevel(load1);
		}
}
public void Exit (){
		Application.Quit();
}


}
