/*
 * After a set delay, activates the stick at the selected index; other sticks are not hidden.
 */
using UnityEngine;

public class StickToShow : MonoBehaviour {
	public float time;
	public GameObject[] sticks;
	// Use this for initialization
	void Start () {
		Invoke ("SelectedStick", time);
	}
	
	void SelectedStick () {
		sticks[GameManager.Instance.stickSelected].SetActive(true);
	}
}
