/*
 * Each frame, hides the listed objects once backgrounds are owned.
 */
using UnityEngine;

public class UnlockBG : MonoBehaviour {
	public GameObject[] bg;
	
	void Update () {
		if(GameIDs.Instance.Backgrounds) {
			foreach(GameObject item in bg){
				item.SetActive(false);
			}
		}
	}
}
