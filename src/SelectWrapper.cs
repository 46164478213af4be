/*
 * Selects the wrapper whose index is this object's name and closes the picker; wrappers 0, 1, 2
 * and 7 first need the wrappers purchase.
 */
using UnityEngine;

public class SelectWrapper : MonoBehaviour {
	
	
	void OnClick() {
		// int.Parse throws if the name is not numeric.
		if(int.Parse(transform.name) == 0 || int.Parse(transform.name) == 1 || int.Parse(transform.name) == 2 || int.Parse(transform.name) == 7){
			if(GameIDs.Instance.Wrappers) {
				GameManager.Instance.WrapperSelected = int.Parse(transform.name);
				transform.parent.gameObject.SetActive(false);
			} else {
				// If not owned, the store is asked for the wrappers package and the current
				// wrapper is kept.
				Store.Instance.RequestPackage("com.iconic.cotton.candy.maker.wrappers");
			}
		}
		else {
			GameManager.Instance.WrapperSelected = int.Parse(transform.name);
			transform.parent.gameObject.SetActive(false);
		}
	}
}
