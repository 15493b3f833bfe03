/*
 * Drives a two-choice juice screen using a locked-then-animated pattern. Start disables btn1 and
 * btn2 and moves text into place. iTween oncomplete callbacks then scale btn1 and btn2 before
 * btntrue enables both and adds ButtonEffect. btn(num) records the pick in the static
 * juiceselection and loads Scene5 for 1 or Scene6 for 2. endscene separately animates the next
 * object and plays particles and sounds.
 */
using UnityEngine;

public class JuiceSelector : MonoBehaviour
{
    /// <summary>
    /// Static, so later scenes can read the pick; 0 means none, and Start resets it on each load.
    /// </summary>
    public static int juiceselection;
    MoveTo moveobj = new MoveTo();
    void Start()
    {
        juiceselection = 0;
        GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btn1").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("btn2").GetComponent<BoxCollider>().enabled = false;
        // Buttons stay disabled until this 1-second move and the two 0.5-second scales that follow
        // it have all completed.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x", 0.228687f, "y", 1.081778f, "time", 1f, "easetype", iTween.EaseType.spring, "oncomplete", "btnscales", "oncompletetarget", gameObject));

    }
    void btnscales()
    {
        iTween.ScaleTo(GameObject.Find("btn1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btn2", "oncompletetarget", gameObject));
        // Range(1, 15) on ints yields 1 to 14, so one of random1 through random14 plays.
        GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
        GameObject.Find("text").AddComponent<LeftArrowEffect>();
    }
    void btn2()
    {
        iTween.ScaleTo(GameObject.Find("btn2"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btntrue", "oncompletetarget", gameObject));
        GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }
    void btntrue()
    {
       
        GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("btn1").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("btn2").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("btn1").AddComponent<ButtonEffect>();
        GameObject.Find("btn2").AddComponent<ButtonEffect>();

       

    }
    void btn(int num)
    {

        // Values other than 1 or 2 do nothing and leave juiceselection at 0.
        if (num == 1)
        {
            Application.LoadLevel("Scene5");
            juiceselection = 1;
        }
        if (num == 2)
        {
            Application.LoadLevel("Scene6");
            juiceselection = 2;
        }

    }
    public void endscene()
    {
        // When the bounce move ends, nexteffect adds LeftArrowEffect to next.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("subpar" + i).GetComponent<ParticleSystem>().Play();
        }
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
    void Update()
    {


    }
}
