/*
 * Plays a random sound at start. endscene ends the scene: the next button bounces to x 8.91, y
 * -1.14 over one second, then nexteffect makes it pulse, while particles and sounds play.
 */
using UnityEngine;

public class SceneThirteen : MonoBehaviour {

    MoveTo moveobj = new MoveTo();

    void Start()
    {
        // The upper bound 15 is exclusive, so the object picked is one of random1 to random14.
        GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }


    public void endscene()
    {
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", this.gameObject));
        for (int i = 1; i <= 2; i++)
            GameObject.Find("subpar" + i).GetComponent<ParticleSystem>().Play();
        GameObject.Find("task5").GetComponent<AudioSource>().Play();
        GameObject.Find("task4").GetComponent<AudioSource>().Play();

    }

    void nexteffect()
    {
        GameObject.Find("next").AddComponent<LeftArrowEffect>();
    }

    void next()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
