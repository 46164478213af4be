/*
 * Each frame, shows only the background whose index equals the selected one and hides the others;
 * if no index matches, all are hidden.
 */
using UnityEngine;

public class BGToShow : MonoBehaviour {
	public GameObject[] backgrounds;

	
	void Update () {
		for(int i=0; i<backgrounds.Length; i++){
			if(i == GameManager.Instance.BGSelected){
				backgrounds[i].SetActive(true);
			}
			else {
				backgrounds[i].SetActive(false);
			}
		}
	}
}
