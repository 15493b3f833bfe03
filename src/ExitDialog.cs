/*
 * Drives the exit confirmation. On start the ExitBtn slides in, and it gets a jellyeffect when
 * that tween completes. ExitClick shows an ad, slides this dialog to the origin and sets
 * GameManager's exit flag. It also disables the play and exit buttons and shows the Bg_T backdrop.
 * BtnNo undoes each of these steps and slides the dialog back out to x 10, while BtnYes clears
 * showSplash and quits.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// The oncompletetarget makes iTween call AddJellyEffect on this dialog's object, not on
		// ExitBtn.
		iTween.MoveTo(GameObject.Find("ExitBtn"),
			iTween.Hash("x",(-3.7f),"y",(-2.1f),"time",1.0f,"easetype",iTween.EaseType.easeInOutExpo, "oncomplete",  "AddJellyEffect", "oncompletetarget", this.gameObject));
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKey(KeyCode.Escape))
		{
		}
		
	}
	
	void AddJellyEffect()
	{
		 
		GameObject.Find ("ExitBtn").AddComponent<jellyeffect> ();

	}

	public void ExitClick()
	{
 
       AdsManager.Instance.Show_Skippable_UnityAd();

		iTween.MoveTo(this.gameObject,iTween.Hash("position",
			new Vector3(0,0,0),"easeType",iTween.EaseType.easeInSine,"time",0.3f, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		
		
		GameManager.Instance.b_ExitDialogEnable = true;
		
		GameObject.Find ("play").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("ExitBtn").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("Bg_T").GetComponent<MeshRenderer>().enabled = true;
		
	
	}

	void BtnYes()
	{
         PlayerPrefs.SetInt ("showSplash", 0);
		Application.Quit ();
	}

	void BtnNo()
	{
		GameObject.Find ("ExitBtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Bg_T").GetComponent<MeshRenderer>().enabled = false;
		GameManager.Instance.b_ExitDialogEnable = false;
		// The dialog parks at x 10 while hidden; ExitClick brings it back to the origin.
		iTween.MoveTo(this.gameObject,iTween.Hash("position",
			new Vector3(10,0,0),"easeType",iTween.EaseType.easeInSine,"time",0.3f, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		
		GameObject.Find ("play").GetComponent<tk2dButton> ().enabled = true;
	}
				
}
