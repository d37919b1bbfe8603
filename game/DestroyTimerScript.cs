/*
 * Destroys its GameObject once accumulated frame time reaches destroyAfter, four seconds unless
 * set otherwise in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class DestroyTimerScript : MonoBehaviour {
	
	public float destroyAfter;
	private float timer;

	public DestroyTimerScript()
	{
		destroyAfter = 4;
	}
	public void Start () {
	
	}
	
	public void Update () {
		timer += Time.deltaTime;
		if(destroyAfter <= timer)
		{
			Destroy(this.gameObject);
		}
	}
}
