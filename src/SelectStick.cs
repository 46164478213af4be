/*
 * Sets the selected stick index from this object's name; sticks 1 to 4 require the sticks
 * purchase.
 */
using UnityEngine;

public class SelectStick : MonoBehaviour {
	
	
	void OnClick() {
		// The locked set here is 1 to 4, unlike the 0, 1, 2 and 7 used by the other pickers.
		if(int.Parse(transform.name) == 1 || int.Parse(transform.name) == 2 || int.Parse(transform.name) == 3 || int.Parse(transform.name) == 4){
			if( GameIDs.Instance.Sticks ) {
				GameManager.Instance.stickSelected = int.Parse(transform.name);
			}
			else {
				// If not owned, the store is asked for the sticks package and no selection is
				// made.
				Store.Instance.RequestPackage("com.iconic.cotton.candy.maker.sticks");
			}
		}
		else {
			GameManager.Instance.stickSelected = int.Parse(transform.name);
		}
	}
}
