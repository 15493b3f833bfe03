/*
 * Plays one random sound when the scene starts. When endscene is called, it bounces the next
 * button into place, makes it pulse with LeftArrowEffect once that tween ends, and plays the
 * closing particles and sounds.
 */
using UnityEngine;

public class SceneEleven : MonoBehaviour {
    MoveTo moveobj = new MoveTo();

    void Start()
    {
        // Random.Range with int bounds excludes the top, so the object is one of random1 to
        // random14.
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
