/*
 * Pulses the object forever by ping-pong scaling x and y to 1.1 over half a second each way.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",(1.1f),"y",(1.1f),"time",0.5f,"easetype",iTween.EaseType.easeInExpo,"loopType",iTween.LoopType.pingPong));
	}
}
