/*
 * Sets the selected sugar index from this object's name, which must parse as an integer.
 */
using UnityEngine;

public class SelectSugar : MonoBehaviour {
	
	
	void OnClick() {
		GameManager.Instance.sugarSelected = int.Parse(transform.name);
	}
}
