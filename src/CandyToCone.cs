using UnityEngine;

/// <summary>
/// Each frame, keeps this object at the cone's position plus a fixed X and Y offset.
/// </summary>
public class CandyToCone : MonoBehaviour {
	public GameObject cone;
	public float deltaX;
	public float deltaY;
	
	void Update () {
		transform.position = cone.transform.position + new Vector3(deltaX,deltaY,0);
	}
}
