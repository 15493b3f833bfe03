using UnityEngine;

public class LeftArrowEffect : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
		// Bounces 0.2 right and back repeatedly; z is fixed at -1.
		iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x+0.2f
			,gameObject.transform.position.y,-1f),"easeType",iTween.EaseType.easeOutBounce,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
