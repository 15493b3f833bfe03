using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using tk2dRuntime.TileMap;

public class GameSceneHandler : MonoBehaviour  
{
    public bool isBaratDay = false;
    public bool isMehndiDone = false;

	public static GameSceneHandler Instance;

	// Use this for initialization
	void Start ()  
	{
		if (Instance == null)
		{
			Instance = this;
		}
		else
		{
			Destroy(this.gameObject);
			return;
		}
		// Kept across scene loads so flags such as isMehndiDone survive switching scenes.
		DontDestroyOnLoad(this.gameObject);


	}

	// Update is called once per fram
	void Update () 
	{
       
    }
}
