/*
 * Animates a result screen's three buttons in before allowing input. Start disables home, retry
 * and rateus. btnscales, btn2 and btn3 then scale them one after another, each handing off through
 * an iTween oncomplete callback. btntrue, the last link, enables all three, adds a niddle
 * component to each, resizes their colliders, and plays the starpar1 particles and the task1
 * sound. home loads Scene1 and retry loads Scene7.
 */
using UnityEngine;

public class ResultScene : MonoBehaviour
{
    MoveTo moveobj = new MoveTo();
    // Use this for initialization
    void Start()
    {
        GameObject.Find("home").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("retry").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("rateus").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("home").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("retry").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rateus").GetComponent<BoxCollider>().enabled = false;
        // Called directly, so the chain starts on the first frame with no intro move.
        btnscales();
    }


    void btnscales()
    {
        // The oncomplete names are resolved as strings on this gameObject; renaming one breaks the
        // chain and leaves every button disabled.
        iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btn2", "oncompletetarget", gameObject));
        GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }
    void btn2()
    {
        iTween.ScaleTo(GameObject.Find("retry"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btn3", "oncompletetarget", gameObject));
        GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }
    void btn3()
    {
        // Unlike the first two steps, this one plays no random sound.
        iTween.ScaleTo(GameObject.Find("rateus"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btntrue", "oncompletetarget", gameObject));
    }
    void btntrue()
    {
        GameObject.Find("home").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("retry").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("rateus").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("home").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("retry").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("rateus").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("home").AddComponent<niddle>();
        GameObject.Find("retry").AddComponent<niddle>();
        GameObject.Find("rateus").AddComponent<niddle>();
        GameObject.Find("starpar1").GetComponent<ParticleSystem>().Play();
        // Each collider gets the same 1.46 by 1.75 size; the Vector2 converts to a Vector3 with a
        // z of 0.
        GameObject.Find("home").GetComponent<BoxCollider>().size = new Vector2(1.46f, 1.75f);
        GameObject.Find("retry").GetComponent<BoxCollider>().size = new Vector2(1.46f, 1.75f);
        GameObject.Find("rateus").GetComponent<BoxCollider>().size = new Vector2(1.46f, 1.75f);
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
    }
    void home()
    {
        Application.LoadLevel("Scene1");
    }
    void retry()
    {
        Application.LoadLevel("Scene7");
    }
    void rateus()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }

}
