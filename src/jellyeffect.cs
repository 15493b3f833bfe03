/*
 * Makes the object wobble with iTween: a quick elastic squash to x 0.9, looped back and forth,
 * with scaleeffect named as its completion callback for a slower stretch to y 0.9.
 */
using UnityEngine;

public class jellyeffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0.9f, "y", 1f, "time", 0.3f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong, "oncomplete", "scaleeffect", "oncompletetarget", this.gameObject));
    }

    void scaleeffect()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 0.9f, "time", 0.8f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
    }

	// Update is called once per frame
	void Update () {
	
	}
}
