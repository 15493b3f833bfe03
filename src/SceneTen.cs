/*
 * Starts the scene with a randomly chosen sound. endscene then brings the next button in with a
 * bounce, adds LeftArrowEffect to it when the move completes, and plays two particle systems and
 * two sounds.
 */
using UnityEngine;

public class SceneTen : MonoBehaviour
{
    MoveTo moveobj = new MoveTo();

    void Start()
    {
        // The int overload of Random.Range never returns 15, so random1 to random14 are the only
        // candidates.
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
