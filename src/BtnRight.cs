/*
 * Moves the stick carousel one step back. The current stick plays its StickRight clip in reverse,
 * the selected index moves down by one, and the new stick plays StickLeft in reverse.
 */
using UnityEngine;

public class BtnRight : MonoBehaviour {
	public GameObject[] Sticks;

	
	void OnClick(){
			// Setting speed to -1 and time to 1 plays the clip backward from its 1-second mark.
			Sticks[GameManager.Instance.stickSelected].animation["StickRight"].speed = -1.0f;
			Sticks[GameManager.Instance.stickSelected].animation["StickRight"].time  = 1f;
			Sticks[GameManager.Instance.stickSelected].animation.Play("StickRight");
			// Index 0 wraps to 7, so from stick 0 the next stick shown is 7.
			if(GameManager.Instance.stickSelected == 0) {
				GameManager.Instance.stickSelected = 7;
			}
			else {
				GameManager.Instance.stickSelected = GameManager.Instance.stickSelected - 1;
			}
			// These lines read the updated index, so they act on the newly selected stick.
			Sticks[GameManager.Instance.stickSelected].animation["StickLeft"].speed = -1.0f;
			Sticks[GameManager.Instance.stickSelected].animation["StickLeft"].time  = 1f;
			Sticks[GameManager.Instance.stickSelected].animation.Play("StickLeft");
	}
}
