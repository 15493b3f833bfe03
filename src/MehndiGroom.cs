/*
 * Two-stage outfit picker for the Mehndi scene. Once the jellyeffect-marked closed cupboard is
 * destroyed, the dress cupboard shows, and it is later swapped for the Dubata cupboard. Each
 * choice hides every sprite in its array by alpha, shows the picked one and reveals the next
 * button. LoadNextScene hides the scene button and opens the popup, whose GotoNextScene callback
 * shows an interstitial, keeps Character and loads MehndiHall.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MehndiGroom : MonoBehaviour {
	public GameObject[] mehndiDress;
	public GameObject defaultDress;
	public GameObject nextButtonActive;
	public GameObject oldCupboard,newCupboard;
	public GameObject[] Dubata;
	public GameObject closedCupboard;
	public GameObject nextSceneButton;
	public GameObject ref_popup_mehndi;
	void Start () {
		CloseCupboard();
	}
	void Update () {
	}

	void CloseCupboard()
	{
		GameObject.Find("ClosedCupboard").AddComponent<jellyeffect>();
	}
	void DestroyCupboard()
	{
		Destroy(GameObject.Find("ClosedCupboard"));
		oldCupboard.SetActive(true);
	}
	public void DressActive(int index)
	{
		nextButtonActive.SetActive(true);
		defaultDress.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		// Indices are 1-based: 0 or a value above mehndiDress.Length throws.
		index--;
		for(int i=0; i<mehndiDress.Length;i++)
		{
			mehndiDress[i].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		}
		mehndiDress[index].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
	}
	void NextCupboardActive()
	{
		Destroy (GameObject.Find ("NExtButton"));
		oldCupboard.SetActive(false);
		newCupboard.SetActive(true);
	}
	public void DubataChanging(int index)
	{
		// The scene button stays active through repeated Dubata picks; only LoadNextScene hides
		// it.
		nextSceneButton.SetActive(true);
		index--;
		for(int i=0; i<Dubata.Length;i++)
		{
			Dubata[i].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		}
		Dubata[index].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
	}
	void LoadNextScene()
	{
		print ("Mehndi Hall Scene");
		nextSceneButton.SetActive (false);
		ref_popup_mehndi.SetActive (true);
	}
	/***************** POPUP CALLBACKS ****************/
	public void GotoNextScene()
	{
		AdsManager.Instance.Show_Chartboost_Interstitial ();
		DontDestroyOnLoad (GameObject.Find ("Character").gameObject);
		SceneManager.LoadScene ("MehndiHall");
	}
}
