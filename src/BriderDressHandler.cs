/*
 * Swaps outfit pieces on the bride. Each change method turns off every object in one array and
 * then turns on the chosen one. It also records in nextBtnCount how far the player has come. Start
 * registers the first instance as Instance and hides all dresses. NextScene only acts once a
 * jewelry choice has set the count to 3: it then hides the bride and asks MehndiSceneHandler to
 * show its next button.
 */
using UnityEngine;

public class BriderDressHandler : MonoBehaviour {


	public GameObject ref_bride;
	public GameObject[] ref_dress;
	public GameObject[] ref_jewlry;
	public GameObject[] ref_barat_jewlry;
	public GameObject[] ref_dopata;

	public static BriderDressHandler Instance;

	public int nextBtnCount = 0;//1 for ok only, 2 for next, 3 for next scene;
	// Use this for initialization
	void Start () {
		if (Instance == null)
		{
			Instance = this;
		}
		disableAllDress();
	}

	public void OpenCupboard()
	{
		Destroy(GameObject.Find("Closecupboard").GetComponent<tk2dButton>());

		Destroy(GameObject.Find("Closecupboard").GetComponent<BoxCollider>());

		GameObject.Find("Closecupboard").GetComponent<MeshRenderer>().enabled = false;
	}

	public void ChangeDress(int indx)
	{
		// Button indices are 1-based, so index 1 selects ref_dress[0]; an index of 0 or above the
		// array length throws.
		indx-=1;
		nextBtnCount = 2;
		disableAllDress();
		ref_dress[indx].SetActive(true);
	}

	public void NextScene()
	{
		// Counts 1 and 2 do nothing here, so dress and dopata choices alone never advance the
		// scene.
		if(nextBtnCount == 1)
		{
		}
		if(nextBtnCount == 2)
		{
		}
		if(nextBtnCount == 3)
		{
			print ("load Groom MakeUp");
          	ref_bride.SetActive(false);
          	MehndiSceneHandler.Instance.ShowNextSceneButton();
		}
		
	}

	public void ChangeDopata(int indx)
	{
		nextBtnCount = 2;
		indx-=1;
        print("Dopata Change");
		for(var a=0;a<ref_dopata.Length;a++)
		{
			ref_dopata[a].SetActive(false);
		}
		ref_dopata[indx].SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called from Start and before every dress change, so only one dress is visible at a time.
	/// </summary>
	void disableAllDress()
	{
		for(var a=0; a<ref_dress.Length;a++)
		{
			ref_dress[a].SetActive(false);
		}
	}


	public void UpdateJewelry(int indx)
	{
		indx-=1;
		nextBtnCount = 3;
		for(var a=0;a<ref_jewlry.Length;a++)
		{
			ref_jewlry[a].SetActive(false);
		}
		ref_jewlry[indx].SetActive(true);
	}

	public void UpdateBaratJewelry(int indx)
	{
		indx-=1;
		nextBtnCount = 3;
		for(var a=0;a<ref_barat_jewlry.Length;a++)
		{
			ref_barat_jewlry[a].SetActive(false);
		}
		ref_barat_jewlry[indx].SetActive(true);
	}
}
