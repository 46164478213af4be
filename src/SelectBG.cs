/*
 * Selects the background whose index is this object's name and closes the picker; backgrounds 0,
 * 1, 2 and 7 first need the backgrounds purchase.
 */
using UnityEngine;

public class SelectBG : MonoBehaviour {
	
	
	void OnClick() {
		
		// The object's name must parse as an integer, or int.Parse throws.
		if(int.Parse(transform.name) == 0 || int.Parse(transform.name) == 1 || int.Parse(transform.name) == 2 || int.Parse(transform.name) == 7){
			if(GameIDs.Instance.Backgrounds) {
				GameManager.Instance.BGSelected = int.Parse(transform.name);
				transform.parent.gameObject.SetActive(false);
			} else {
				// If not owned, the store is asked for the backgrounds package and the selection
				// stays unchanged.
				Store.Instance.RequestPackage("com.iconic.cotton.candy.maker.backgrounds");
			}
		}
		else {
			GameManager.Instance.BGSelected = int.Parse(transform.name);
			transform.parent.gameObject.SetActive(false);
		}
	}
}
