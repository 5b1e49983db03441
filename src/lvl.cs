/*
 * On Start, advances Level_manager's level by one and plays its label animation.
 */
using UnityEngine;

public class lvl : MonoBehaviour {

	void Start () {
				Level_manager.l.Animation ();
		}
}
