/*
 * Runs the mehndi hall scene. Start repeats the star particles every two seconds and cycles the
 * dancing objects every half second. It places the Character and the bride, and slides in the next
 * button after two seconds. LoadNextScene destroys the Character and BrideParent objects, marks
 * mehndi as done in GameSceneHandler, stores BaratStatus as 1 and loads SelectionScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using tk2dRuntime.TileMap;

public class MehndiHallHandler : MonoBehaviour
{



	public GameObject[] ref_dancing;
    int Indx = 0;
	// Use this for initialization
	void Start () 
	{
		InvokeRepeating("PlayParticles",1.0f,2.0f);
        InvokeRepeating("PlayAnimation", 0.5f, 0.5f);

		GameObject.Find("Character").transform.position = new Vector3(0.8f,-0.6f,0f);
		GameObject.Find("Character").transform.localScale= new Vector3(0.8f,0.8f,0.4f);

		// Reuses the bride held by BriderDressHandler, so that handler's Instance must already be
		// set.
		BriderDressHandler.Instance.ref_bride.transform.position = new Vector3(4,0,0);
		BriderDressHandler.Instance.ref_bride.transform.localScale = new Vector3(0.85f,0.85f,1f);
		BriderDressHandler.Instance.ref_bride.SetActive(true);
		
		Invoke("EnableNextButton",2.0f);
		Invoke("PlayAdmobAd",1.0f);
	}

	void PlayAdmobAd()
	{
	}

	void LoadSelection()
	{
		SceneManager.LoadScene("SelectionScene");
	}

	/// <summary>
	/// Shows one dancing object at a time; with three objects, successive calls show 0, 1, 2, then
	/// wrap to 0.
	/// </summary>
	void PlayAnimation()
	{
		for(var a=0; a<ref_dancing.Length; a++)
		{
			ref_dancing[a].SetActive(false);
		}
		ref_dancing[Indx].SetActive(true);

		Indx++;
		if(Indx>=ref_dancing.Length)
			Indx = 0;
	}


	void PlayParticles()
	{
		GameObject.Find("starpar1").GetComponent<ParticleSystem>().Play();
	}

	void EnableNextButton()
	{
		 
		// No oncomplete is given, so the button only slides into place.
		iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",4.0f,"y",    (-2.0f),         "time", 1.0f,"easetype",iTween.EaseType.easeInOutExpo, "oncompletetarget", this.gameObject));
	}

	void LoadNextScene()
	{
		Destroy (GameObject.Find ("Character").gameObject);
		Destroy (GameObject.Find ("BrideParent").gameObject);
		GameSceneHandler.Instance.isMehndiDone = true;
		PlayerPrefs.SetInt ("BaratStatus", 1);
		SceneManager.LoadScene("SelectionScene");
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
