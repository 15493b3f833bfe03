/*
 * Parameterless public methods that Unity UI events can call, each logging a short label with
 * print and then forwarding to one show or hide call on the shared AdsManager instance. The script
 * holds no state and its Start is empty, so the calls may come in any order.
 */
using UnityEngine;
using UnityEngine.UI;
public class AdsCallingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	public void Show_Admob_Banner()
	{
		print ("ADMOB Banner");
		AdsManager.Instance.Show_AdmobBanner ();
	}
	public void Hide_Admob_Banner()
	{
		print ("Hide ADMOB Banner");
		AdsManager.Instance.Hide_Admob_Banner ();
	}
	public void Show_Admob_Interstitial()
	{
		print ("ADMOB Interstitial");
		AdsManager.Instance.Show_AdmobInterstitial ();
	}
	public void Show_Skipable_Unity()
	{
		print ("Alex  Ad");
		AdsManager.Instance.Show_Skippable_UnityAd ();
	}
	public void Show_Unity_Rewaded()
	{
		print ("Rewarded  Ad");
		AdsManager.Instance.Show_Unity_Rewarded_Video ();
	}
	public void Show_CB_Interstitial()
	{
		print ("CB Interstitial  Ad");
		AdsManager.Instance.Show_Chartboost_Interstitial ();
	}
	public void Show_CB_Rewaded()
	{
		print ("CB Rewarded  Ad");
		AdsManager.Instance.Show_Chartboost_Rewarded ();
	}
}
