/*
 * Plays the intro logo as a chain. StartLogo scales Kids, then Fun, then Studio, each over half a
 * second. It then plays the HatAnim animation, slides MainMenu to the origin and finally calls
 * MainMenu.StartMenuObjects. Each step is started by the previous step's completion callback, so
 * nothing runs until StartLogo is called. The oncomplete strings must match these method names.
 */
using UnityEngine;

public class Logo : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	}

	public void StartLogo()
	{
		iTween.ScaleTo(GameObject.Find("Kids"),iTween.Hash("x",(1f),"y",(1f),"time",0.5f,"easetype",iTween.EaseType.easeInExpo,"oncomplete",
			"ScaleFun","oncompletetarget",this.gameObject));
	}

	void ScaleFun()
	{
		iTween.ScaleTo(GameObject.Find("Fun"),iTween.Hash("x",(1f),"y",(1f),"time",0.5f,"easetype",iTween.EaseType.easeInExpo,"oncomplete",
			"ScaleStudio","oncompletetarget",this.gameObject));
	}
	
	void ScaleStudio()
	{
		iTween.ScaleTo(GameObject.Find("Studio"),iTween.Hash("x",(1f),"y",(1f),"time",0.5f,"easetype",iTween.EaseType.easeInExpo,"oncomplete",
			"AnimHat","oncompletetarget",this.gameObject));
	}

	void AnimHat()
	{
		GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().Play();
		// Assigning with = replaces any handler already on the animator instead of adding another.
		GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = LoadNextObject;
	}

	void LoadNextObject(tk2dSpriteAnimator arg1,tk2dSpriteAnimationClip arg2)
	{
		iTween.MoveTo(GameObject.Find("MainMenu"),iTween.Hash("position",new Vector3(0,0,0),"easeType",iTween.EaseType.easeInBack,
			"time",1f,"oncomplete","StartMenu","oncompletetarget",this.gameObject));
	}
	
	void StartMenu()
	{
		GameObject.Find ("MenuObj").GetComponent<MainMenu> ().StartMenuObjects ();
	}
}
