/*
 * Shows one of three option panels, chosen by the clicked button's name, and hides the other two.
 */
using UnityEngine;

public class SelectionScreen : MonoBehaviour {
	public GameObject addOn;
	public GameObject background;
	public GameObject wrapper;

	
	void OnClick(){
		// Names other than the three button names leave all panels unchanged.
		if(transform.name == "BtnAddOns") {
			addOn.SetActive(true); 
			background.SetActive(false);
			wrapper.SetActive(false);
		}
		else if(transform.name == "BtnBackgrounds") {
			addOn.SetActive(false); 
			background.SetActive(true);
			wrapper.SetActive(false);
		}
		// This check is separate from the chain above, but the names differ, so at most one branch
		// runs.
		if(transform.name == "BtnWrappers") {
			addOn.SetActive(false); 
			background.SetActive(false);
			wrapper.SetActive(true);
		}
	}
}
