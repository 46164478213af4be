/*
 * On click, plays the current platform's default animation and activates the next platform.
 */
using UnityEngine;

public class Panel1Sugar : MonoBehaviour {
	public GameObject currentPlatform;
	public GameObject nextPlatform;

	
	void OnClick () {
		currentPlatform.animation.Play();
		nextPlatform.SetActive(true);
	}
}
