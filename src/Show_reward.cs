/*
 * Wraps Chartboost rewarded video: Start caches an ad at the default location, and Show plays it.
 * Awake exposes the instance as static s so other scripts can call Show.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;

public class Show_reward : MonoBehaviour {
	public static Show_reward s;
	public GameObject gm;

	void  Awake() {
		s=this;

	}

	// Use this for initialization
	void  Start () {
		Chartboost.cacheRewardedVideo(CBLocation.Default);
	}
	public void Show(){

		Chartboost.showRewardedVideo(CBLocation.Default);
	}
}
