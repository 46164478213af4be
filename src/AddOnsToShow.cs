/*
 * Each frame, shows only the add-on whose index matches the selected one and hides the rest.
 */
using UnityEngine;

public class AddOnsToShow : MonoBehaviour {
	public GameObject[] addOns;

	
	void Update () {
		// A value of -1 means no add-on is chosen, and the objects then keep their current state.
		if( GameManager.Instance.AddOnSelected != -1 ){
			for(int i=0; i<addOns.Length; i++){
				if(i == GameManager.Instance.AddOnSelected){
					addOns[i].SetActive(true);
				}
				else {
					addOns[i].SetActive(false);
				}
			}

		}
	}
}
