/*
 * After a set delay, activates the sugar at the selected index; it does not hide the others.
 */
using UnityEngine;

public class SugarToShow : MonoBehaviour {
	public float time;
	public GameObject[] sugar;
	// Use this for initialization
	void Start () {
		Invoke ("SelectedSugar", time);
	}
	
	void SelectedSugar () {
		sugar[GameManager.Instance.sugarSelected].SetActive(true);
	}

}
