/*
 * An empty script class; the example adds it to the torso part.
 */
using UnityEngine;

public class FloatingPlayer2DController : MonoBehaviour {
}
