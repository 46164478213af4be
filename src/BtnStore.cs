/*
 * Switches from the home screen to the store screen.
 */
using UnityEngine;

public class BtnStore : MonoBehaviour {
	public GameObject homeScreen;
	public GameObject storeScreen;
	
	void OnClick(){
		homeScreen.SetActive(false);
		storeScreen.SetActive(true);
	}
}
