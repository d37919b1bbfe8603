/*
 * Holds sign timing fields; Main caches this object's Renderer in WalkR.
 */
using UnityEngine;

[System.Serializable]
public class EndJuhangSign : MonoBehaviour {

	public float mytimerSign;

	
	public float vPos;

	public Renderer WalkR;

	public void Update () {
	
	}

	public void Main() {
		WalkR = GetComponent<Renderer> ();
	}
}
