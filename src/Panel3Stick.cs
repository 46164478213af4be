/*
 * Advances from the stick platform to the next one, but sticks named 1 to 4 do so only once the
 * sticks are unlocked.
 */
using UnityEngine;

public class Panel3Stick : MonoBehaviour {
	public GameObject currentPlatform;
	public GameObject nextPlatform;

	
	void OnClick () {
		if(transform.name == "1" || transform.name == "2" || transform.name == "3" || transform.name == "4" ){
			// If locked sticks are not owned, the click does nothing.
			if( GameIDs.Instance.Sticks ) {
				currentPlatform.animation.Play();
				nextPlatform.SetActive(true);
			}
		}
		else {
			currentPlatform.animation.Play();
			nextPlatform.SetActive(true);
		}

	}
}
