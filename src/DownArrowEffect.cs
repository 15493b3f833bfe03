/*
 * Bounces the object 0.2 units down and back forever with iTween, pinning its z to -1.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x
			,gameObject.transform.position.y-0.2f,-1f),"easeType",iTween.EaseType.easeOutBounce,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
}
