/*
 * Toggles all game audio between muted and full volume, and shows the music-off icon while muted.
 */
using UnityEngine;

public class BtnMusic : MonoBehaviour {
	public GameObject musicOff;
	
	// Use this for initialization
	public void Start () {
		// Start only matches the icon to the current volume and does not change the volume.
		if(AudioListener.volume == 0){
			musicOff.SetActive(true);
		}
		else{
			musicOff.SetActive(false);
		}
	}
	
	void OnClick(){
		// Any volume other than exactly 0 counts as on, so the click sets it to 0.
		if(AudioListener.volume == 0){
			AudioListener.volume = 1;
			musicOff.SetActive(false);
		}
		else{
			AudioListener.volume = 0;
			musicOff.SetActive(true);
		}
	}

}
