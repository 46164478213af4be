/*
 * Leaves the privacy policy screen and returns to the home screen.
 */
using UnityEngine;

public class BtnOK : MonoBehaviour {
	public GameObject privacyPolicy;
	public GameObject homeScreen;

	
	void OnClick(){
		privacyPolicy.SetActive(false);
		homeScreen.SetActive(true);
	}
}
