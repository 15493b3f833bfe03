using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using tk2dRuntime.TileMap;

public class SplashScene : MonoBehaviour  
{
	// Use this for initialization
	void Start ()   
	{
		// The splash stays for 3 seconds before the main menu loads.
		Invoke("LoadNextScene",3);
	}

	void LoadNextScene()
	{
		SceneManager.LoadScene("MainMenuScene");
	}
	
	// Update is called once per fram
	void Update () 
	{
	}
}
