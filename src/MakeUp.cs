/*
 * Runs the grooming step before the outfit scenes. At start every makeup item's tk2dButton is
 * disabled except the first. Each activation method finds its trigger button by name and disables
 * it, makes its item sprites opaque, and attaches DraggableItem and jellyeffect. The shower
 * methods instead tween their object into place before attaching the same components.
 * NextButtonActive reveals the next button, and GoToNextLevel chooses the Barat or Mehndi groom
 * scene from GameSceneHandler's isBaratDay flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MakeUp : MonoBehaviour {
	public GameObject[] makeupItems;
	public static MakeUp Instance;
	public GameObject nextButton;
	bool isShawerAdded;
	void Start () {
		// Only the first MakeUp to start claims Instance; later ones leave the existing reference
		// unchanged.
		if (Instance == null) 
		{
			Instance = this;
		}
		ResetItems ();
		// ResetItems has to run first because it disables every entry, index 0 included, and this
		// line then re-enables only that one.
		makeupItems [0].GetComponent<tk2dButton> ().enabled = true;
	}
	public void ResetItems()
	{
		for(int i=0; i<makeupItems.Length;i++)
		{
			makeupItems [i].GetComponent<tk2dButton> ().enabled = false;
		}
	}
	public void SoapActive()
	{
		GameObject.Find ("bttn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Soap").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("Soap").AddComponent<DraggableItem> ();
		GameObject.Find ("Soap").AddComponent <jellyeffect>();
	}
	public void  shower1()
	{
		// easeOutBack overshoots the target slightly before settling over one second; shower moves
		// its object to the same world x/y point.
		iTween.MoveTo(GameObject.Find("Sh0wer1"), iTween.Hash("x",3.681734f,"y",0.5688119f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		GameObject.Find ("Sh0wer1").AddComponent<DraggableItem> ();
		GameObject.Find ("Sh0wer1").AddComponent <jellyeffect>();
	}
	public void  shower()
	{
		
		iTween.MoveTo(GameObject.Find("Sh0wer"), iTween.Hash("x",3.681734f,"y",0.5688119f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		GameObject.Find ("Sh0wer").AddComponent<DraggableItem> ();
		GameObject.Find ("Sh0wer").AddComponent <jellyeffect>();
	}
	public void masktubeActive()
	{
		GameObject.Find ("bttn1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("mask").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("tube").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("mask").AddComponent<DraggableItem> ();
		GameObject.Find ("mask").AddComponent <jellyeffect>();
	}
	public void perfumeActive()
	{
		GameObject.Find ("bttn2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("perfumeSappry").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("perfumeSapprycap").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		GameObject.Find ("perfumeSappry").AddComponent<DraggableItem> ();
		GameObject.Find ("perfumeSappry").AddComponent <jellyeffect>();

		// The cap gets only the jellyeffect; the spray alone is made draggable.
		GameObject.Find ("perfumeSapprycap").AddComponent <jellyeffect>();
	}
	public void NextButtonActive()
	{
		nextButton.SetActive(true);
	}
	void LoadNextLevel()
	{
		LoadingHandler.Instance.EnableLoading ();
	}
	public void GoToNextLevel()
	{
		if (GameSceneHandler.Instance.isBaratDay) 
		{
			SceneManager.LoadScene ("GroomBaratScene");
		} 
		else 
		{
			SceneManager.LoadScene ("GroomMehndiScene");
		}

	}
	void Update()
	{
	}

}
