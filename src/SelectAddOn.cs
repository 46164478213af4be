/*
 * Selects the add-on whose index is this object's name and closes the picker; add-ons 0, 1, 2 and
 * 7 first need the add-ons purchase.
 */
using UnityEngine;

public class SelectAddOn : MonoBehaviour {
	
	
	void OnClick() {
		// int.Parse throws if the object's name is not a number.
		if(int.Parse(transform.name) == 0 || int.Parse(transform.name) == 1 || int.Parse(transform.name) == 2 || int.Parse(transform.name) == 7){
			if(GameIDs.Instance.Addons) {
				GameManager.Instance.AddOnSelected = int.Parse(transform.name);
				// Hiding the parent closes the picker.
				transform.parent.gameObject.SetActive(false);
			} else {
				// If not owned, the store is asked for the add-ons package and nothing is
				// selected.
				Store.Instance.RequestPackage("com.iconic.cotton.candy.maker.addons");
			}
		}
		else {
			GameManager.Instance.AddOnSelected = int.Parse(transform.name);
			transform.parent.gameObject.SetActive(false);
		}
		
	}
}
