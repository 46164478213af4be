/*
 * Plays the current platform's animation, disables its audio source, and activates the next
 * platform.
 */
using UnityEngine;

public class Panel4TopView : MonoBehaviour {
	public GameObject currentPlatform;
	public GameObject nextPlatform;

	
	void OnClick () {
		currentPlatform.animation.Play();
		currentPlatform.audio.enabled = false;
		nextPlatform.SetActive(true);
	}
}
