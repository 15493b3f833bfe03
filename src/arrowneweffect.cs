/*
 * Bounces the object 0.2 units down-left and back forever with iTween, setting its z to 0.
 */
using UnityEngine;

public class arrowneweffect : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x-0.2f,
			gameObject.transform.position.y-0.2f,0),"easeType",iTween.EaseType.easeOutBounce,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
}
