/*
 * Each frame, hides the listed objects once wrappers have been bought.
 */
using UnityEngine;

public class UnlockWrappers : MonoBehaviour {
	public GameObject[] wrappers;
	
	void Update () {
		if(GameIDs.Instance.Wrappers) {
			foreach(GameObject item in wrappers){
				item.SetActive(false);
			}
		}
	}
}
