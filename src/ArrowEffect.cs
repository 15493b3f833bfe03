/*
 * Makes the object pulse forever by ping-pong scaling its x to 0.98 with iTween as soon as it
 * starts.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour 
{
	public ArrowEffect() 
	{
	}
	void Start ()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",(0.98),"loopType",iTween.LoopType.pingPong,"speed",0.1f,"easeType",iTween.EaseType.easeInBack));
	}
	
	void Update () 
	{
		
	}
}
