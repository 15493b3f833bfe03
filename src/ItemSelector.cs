/*
 * Drives a two-choice selection screen. On start it locks the btn1, btn2 and home buttons and
 * slides the text object in. iTween oncomplete callbacks then run btnscales, btn2 and btntrue in
 * that order, scaling each button up in turn before unlocking them. btn1 is unlocked only when the
 * saved BaratStatus is 1. A choice stores its number in the static selectitemcounter, sets
 * GameSceneHandler.Instance flags and shows loading. endscene runs a separate animation for the
 * next object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemSelector : MonoBehaviour
{

    /// <summary>
    /// Static, so the last choice outlives this scene; Start resets it to 0 each time the scene
    /// loads.
    /// </summary>
    public static int selectitemcounter;
    MoveTo moveobj = new MoveTo();
    void Start()
    {
        selectitemcounter = 0;
        DisableButtonsClick();
        Invoke("PlayAdMobAds", 0.5f);
        // The oncomplete names are looked up as strings on this gameObject, so renaming btnscales,
        // btn2 or btntrue breaks the chain and leaves the buttons locked.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x", -0.28f, "y", -2.4f, "time", 1f, "easetype", iTween.EaseType.spring, "oncomplete", "btnscales", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Both the tk2dButton and the BoxCollider are turned off, so a locked button neither reacts
    /// nor receives hits.
    /// </summary>
    void DisableButtonsClick()
    {
        GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("home").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btn1").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("btn2").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("home").GetComponent<BoxCollider>().enabled = false;
    }

    void PlayAdMobAds()
    {
    }
    void btnscales()
    {
        iTween.ScaleTo(GameObject.Find("btn1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btn2", "oncompletetarget", gameObject));
        // The int overload of Random.Range excludes its upper bound, so this picks one of random1
        // through random14.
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
        GameObject.Find("home").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("home").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("btn2").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("btn2").AddComponent<ButtonEffect>();

        // GetInt returns 0 when the key was never saved, so a fresh install takes the locked
        // branch.
        int baratStatus = PlayerPrefs.GetInt("BaratStatus");

        if (baratStatus == 1)
        {
            GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("btn1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("btn1").AddComponent<ButtonEffect>();

            GameObject.Find("btn1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameSceneHandler.Instance.isMehndiDone = true;
        }else
        {
            GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("btn1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("btn1").AddComponent<ButtonEffect>();
            GameSceneHandler.Instance.isMehndiDone = false;
            // Darkens btn1 to 10% brightness at half opacity to show it as unavailable.
            GameObject.Find("btn1").GetComponent<tk2dSprite>().color = new Color(0.1f, 0.1f, 0.1f, 0.5f);
        }
        GameObject.Find("home").GetComponent<BoxCollider>().size = new Vector2(1.46f, 1.75f);
    }
    void home()
    {
        Application.LoadLevel("MainMenuScene");
    }
    void btn(int num)
    {
        // Locks every button first, so a second tap can't change the choice while loading runs.
        DisableButtonsClick();
        selectitemcounter = num;

        // Only 2 clears isBaratDay; 1 or any other value sets it.
        if (num == 2)
        {
            GameSceneHandler.Instance.isBaratDay = false;           
        }
        else
        {
            GameSceneHandler.Instance.isBaratDay = true;
        }

        LoadingHandler.Instance.EnableLoading();
    }
    public void GoToNextLevel()
    {
        Application.LoadLevel("BrideSpaScene");
    }

    public void endscene()
    {
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
        // Plays the particle systems on subpar1 and subpar2.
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
