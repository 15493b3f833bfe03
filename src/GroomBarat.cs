/*
 * Drives a staged dressing screen. At start a closed cupboard gets a jellyeffect; once it is
 * destroyed, the outfit, culla and haar cupboards take turns by switching which GameObject is
 * active. Each selection method hides every item in its array by setting sprite alpha to zero,
 * shows only the chosen one and reveals the button for the next stage. The last stage opens a
 * popup, whose callback shows an interstitial, keeps the Character object and loads BaratHall.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GroomBarat : MonoBehaviour {
	public GameObject[] baratDress;
	public GameObject defaultDress;
	public GameObject nextButtonActive;
	public GameObject oldCupboard, cullaCupboard;
	public GameObject[] culla;
	public GameObject closedCupboard;
	public GameObject nextSceneButton,nextButtonForHaar;
	public GameObject[] haar;
	public GameObject haarCupboard,nextScenebtn;
	public GameObject ref_popup;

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
		// Callers pass 1-based indices: index 1 selects baratDress[0], and 0 or any value above
		// baratDress.Length throws IndexOutOfRangeException.
		index--;
		for(int i=0; i<baratDress.Length;i++)
		{
			baratDress[i].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		}
		baratDress[index].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
	}
	void NextCupboardActive()
	{
		Destroy (GameObject.Find ("NExtButton"));
		oldCupboard.SetActive(false);
		cullaCupboard.SetActive(true);
	}
	public void CullaChanging(int index)
	{
		nextButtonForHaar.SetActive(true);
		index--;
		for(int i=0; i<culla.Length;i++)
		{
			culla[i].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		}
		culla[index].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
	}
	public void DestroyBtn()
	{
		cullaCupboard.SetActive(false);
		haarCupboard.SetActive(true);
	}
	public void ChangingHaar(int index)
	{
		nextScenebtn.SetActive(true);
		// GameObject.Find matches only active objects by exact name, so once the first haar pick
		// destroys this button, later picks get null here.
		Destroy (GameObject.Find ("NExtButtonForHaar"));
		index--;
		for(int i=0; i<haar.Length;i++)
		{
			haar[i].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		}
		haar[index].GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
	}
	void LoadNextScene()
	{
		ref_popup.SetActive (true);
		nextScenebtn.SetActive (false);
	}
	/***************** POPUP CALLBACKS ****************/
	void GotoNextScene()
	{
		AdsManager.Instance.Show_Chartboost_Interstitial ();
		// DontDestroyOnLoad carries this object through the LoadScene call below; without it, it
		// would unload with the current scene.
		DontDestroyOnLoad (GameObject.Find ("Character").gameObject);
		SceneManager.LoadScene ("BaratHall");
	}
}
