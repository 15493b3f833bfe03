/*
 * Ends a scene when endscene is called: the next button bounces in to x 8.91, y -1.14 over one
 * second while the task4 and task5 sounds play.
 */
using UnityEngine;

public class scenefinish : MonoBehaviour {
    

    // Use this for initialization
    void Start () {
	
	}
	
    public void endscene()
    {
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", this.gameObject));
        GameObject.Find("task5").GetComponent<AudioSource>().Play();
        GameObject.Find("task4").GetComponent<AudioSource>().Play();

    }

    void nexteffect()
    {
        
    }

    void next()
    {

    }

	// Update is called once per frame
	void Update () {
	
	}
}
