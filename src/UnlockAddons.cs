/*
 * Each frame, hides the listed objects once the add-ons are owned.
 */
using UnityEngine;

public class UnlockAddons : MonoBehaviour {
	public GameObject[] addons;
	
	void Update () {
		if(GameIDs.Instance.Addons) {
			foreach(GameObject item in addons){
				item.SetActive(false);
			}
		}
	}
}
