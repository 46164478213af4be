/*
 * Grows the chosen candy while something stays in this trigger. Entering spins it, each physics
 * step inside scales it up until full size shows the next button, and leaving stops the spin.
 */
using UnityEngine;

public class CandyOnCotton : MonoBehaviour {
	public GameObject[] Candies;
	private GameObject Candy;

	public GameObject btnNext;
	

	
	// Use this for initialization
	void Start () {
		// The selected sugar index picks the candy, so it must be a valid index into Candies.
		Candy = Candies[GameManager.Instance.sugarSelected];
		// The candy starts at zero scale, which makes it invisible until growth begins.
		Candy.transform.localScale = new Vector3(0,0,0);
	}
	
	void OnTriggerEnter(Collider other){
		Candy.constantForce.torque = new Vector3(0,0,-1f);
		// Zero angular drag keeps the torque-driven spin from slowing down.
		Candy.rigidbody.angularDrag = 0;
	}
	
	void OnTriggerStay(Collider other){
		if(Candy.transform.localScale.x < 1.0f) {
			// Grows by 0.001 per physics step, so from 0 about 1000 steps reach full size.
			Candy.transform.localScale += new Vector3(0.001f,0.001f,0.001f);
		}
		else{
			btnNext.SetActive(true);
		}
	}
	
	/// <summary>
	/// Clearing both the velocity and the torque stops the spin at once.
	/// </summary>
	void OnTriggerExit(Collider other){
		Candy.rigidbody.angularVelocity = new Vector3(0,0,0);
		Candy.constantForce.torque = new Vector3(0,0,0);
	}
}
