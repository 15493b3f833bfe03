/*
 * Runs the main menu in windowed mode: it starts the background music if idle, then slides the
 * title and afterwards the play button in with iTween, each tween's completion calling the next
 * step by name. Update forces landscape-left orientation every frame.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {


	void Start () {
        Screen.fullScreen = false;
        StartMenuObjects();
        // Checked first so music that is already playing when the menu opens is not restarted.
        if(!GameObject.Find("bgsound").GetComponent<AudioSource>().isPlaying)
        GameObject.Find("bgsound").GetComponent<AudioSource>().Play();
    }
	
	public void StartMenuObjects()
    {
        iTween.MoveTo(GameObject.Find("name"), iTween.Hash("x", 2.44f, "y", 0.35f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nameefect", "oncompletetarget", this.gameObject));
    }
    void nameefect()
    {
        GameObject.Find("name").AddComponent<LeftArrowEffect>();
        iTween.MoveTo(GameObject.Find("play"), iTween.Hash("x", 3.64f, "y", -2.1f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "btneffect", "oncompletetarget", this.gameObject));
    }
    void btneffect()
    {
        GameObject.Find("play").AddComponent<niddle>();
    }

    void play()
    {
        AdsManager.Instance.Show_Chartboost_Interstitial();
        Application.LoadLevel("SelectionScene");
    }

    void rateus()
    {

    }
    void Update () {

        Screen.orientation = ScreenOrientation.LandscapeLeft;

    }
}
