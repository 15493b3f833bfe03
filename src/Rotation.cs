using UnityEngine;

public class Rotation : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
		gameObject.transform.Rotate(new Vector3(0,0,5));
		// One long spin toward -15000 degrees at speed 20, with no loop.
		iTween.RotateTo(this.gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.easeInBack));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
