using UnityEngine;

public class LoopRotate : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
		gameObject.transform.Rotate(new Vector3(0,0,0));
		// Spins three full turns to -1080 degrees, then restarts the loop.
		iTween.RotateTo(this.gameObject,iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",45f,"easeType",iTween.EaseType.easeInBack));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
