/*
 * Shows a loading bar that fills over three seconds of counted time, pausing halfway for an
 * interstitial ad. EnableLoading leaves idle mode, shows the bar and starts LoadingDelay. The
 * coroutine lets Update count time for 1.5 seconds, stops counting while the ad is requested, and
 * waits 1.5 more seconds. It then reveals the next button and resumes counting.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;



public class LoadingHandler : MonoBehaviour
{
	bool isEnableTimer = false;
    bool isIdle = false;
	float ActiveTime = 0;
    float MaxTime = 3.0f;
    public Image ref_loading_img;
    public GameObject ref_loading_bar;
    public GameObject next_btn;

    public static LoadingHandler Instance;

	// Use this for initialization
	void Start ()   {
		if (Instance == null)
		{
			Instance = this;
		}

        isIdle = true;
    }

	public void EnableLoading()
	{
		isIdle = false;
        ref_loading_bar.SetActive(true);
        StartCoroutine(LoadingDelay());
    }
	public void DisableLoading()
	{
		
	}

	IEnumerator LoadingDelay()
    {
        isEnableTimer = true;
        yield return new WaitForSeconds(1.5f);
        isEnableTimer = false;
        print("AD is here");

        AdsManager.Instance.Show_AdmobInterstitial();

        yield return new WaitForSeconds(1.5f);
        next_btn.SetActive(true);
        isEnableTimer = true;
    }
	// Update is called once per frame
	void Update () 
	{
        if(isIdle) 
			return;

        // Checked before the increment, so the frame that reaches three seconds still adds one
        // more delta; Lerp clamps perc above 1 to a full fill.
        if (ActiveTime >= MaxTime) 
			isIdle = true;

        if (isEnableTimer)
        {
            ActiveTime +=  Time.deltaTime;
            var perc = ActiveTime / MaxTime;
            // With 0.75 s counted, perc is 0.25 and the image is a quarter filled.
            ref_loading_img.fillAmount = Mathf.Lerp(0, 1, perc);
        }
    }

    
}
