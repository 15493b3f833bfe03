/*
 * Blinks the tk2d sprite for as long as the object runs: a coroutine hides it with zero alpha for
 * one to two seconds, shows it at full alpha, waits again, then starts a fresh copy of itself.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour 
{
	private float time;
	
	public BlinkEffect()
	{
	}
	void Start () 
	{
		StartCoroutine(blinkEffect());
	}
	
	void Update () 
	{
	
	}

	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		time = Random.Range(1f,2f);
		yield return new WaitForSeconds(time);
		
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		time = Random.Range(3f,1f);
		yield return new WaitForSeconds(time);
		
		// Each pass starts a new coroutine instead of looping, so the cycle repeats from the
		// hidden state.
		StartCoroutine(blinkEffect());
		
	}
}
