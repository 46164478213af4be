/*
 * Opens the privacy policy screen in place of the home screen.
 */
using UnityEngine;

public class BtnPrivacyPolicy : MonoBehaviour {
	public GameObject privacyPolicy;
	public GameObject homeScreen;

	
	void OnClick(){
		privacyPolicy.SetActive(true);
		homeScreen.SetActive(false);
	}
}
