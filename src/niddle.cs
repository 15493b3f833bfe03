using UnityEngine;

public class niddle : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Tilts to -5 first, then swings to +5 and back every 0.7 seconds.
        gameObject.transform.Rotate(new Vector3(0,0,-5));
        iTween.RotateTo(gameObject, iTween.Hash("z", 5, "loopType", iTween.LoopType.pingPong, "time", 0.7f, "easeType", iTween.EaseType.linear));
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
