/*
 * On start one sound is picked at random and played. endscene moves the next button in with a
 * bounce and calls nexteffect when the move completes; particles and sounds start at the same
 * time.
 */
using UnityEngine;

public class SceneTwelve : MonoBehaviour {
    MoveTo moveobj = new MoveTo();

    void Start()
    {
        // Random.Range(1, 15) yields 1 to 14, so the name is one of random1 to random14.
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
