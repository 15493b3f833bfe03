using UnityEngine;
using UnityEngine.SceneManagement;

public class MehndiSceneHandler : MonoBehaviour {

	public GameObject ref_next_btn;

	public static MehndiSceneHandler Instance;

	// Use this for initialization
	void Start () {
		if (Instance == null)
		{
			Instance = this;
		}
	}

	public void ShowNextSceneButton()
	{
		ref_next_btn.SetActive(true);
	}

	void LoadNextScene()
	{
		// The dressed bride is kept for the mehndi hall, where MehndiHallHandler shows her again.
		DontDestroyOnLoad (GameObject.Find ("BrideParent").gameObject);
		SceneManager.LoadScene ("GroomMakeupScene");
	}
}
