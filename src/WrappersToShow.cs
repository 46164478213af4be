/*
 * Each frame, shows only the wrapper at the selected index and hides the others.
 */
using UnityEngine;

public class WrappersToShow : MonoBehaviour {
	public GameObject[] wrappers;

	
	void Update () {
		// A value of -1 means no wrapper is chosen, and every wrapper then keeps its state.
		if( GameManager.Instance.WrapperSelected != -1 ){
			for(int i=0; i<wrappers.Length; i++){
				if(i == GameManager.Instance.WrapperSelected){
					wrappers[i].SetActive(true);
				}
				else {
					wrappers[i].SetActive(false);
				}
			}
			
		}
	}
}
