using UnityEngine;

public class rightarrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Nudges 0.2 left of the start position and back every 0.5 seconds, keeping z at -1.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x - 0.2f, gameObject.transform.position.y, -1), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
