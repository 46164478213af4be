/*
 * Each frame, hides the lock objects once sticks are owned.
 */
using UnityEngine;

public class UnlockSticks : MonoBehaviour {
	public GameObject[] locks;
	
	void Update () {
		if(GameIDs.Instance.Sticks) {
			foreach(GameObject item in locks){
				item.SetActive(false);
			}
		}
	}
}
