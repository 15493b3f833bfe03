/*
 * Plays one random clip from random1 to random14 on start; endscene slides the next object down,
 * plays the starpar1 particles and the task1 sound.
 */
using System;
public class ClosingScene: UnityEngine.MonoBehaviour
{private MoveTo moveobj = new MoveTo();
	void Start ()
	{
				UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();

	}

	public void endscene ()
	{
				// Only y is given, so next keeps its x and z while it moves.
				iTween.MoveTo (UnityEngine.GameObject.Find ("next"), iTween.Hash ("y", -2.21f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
		UnityEngine.GameObject.Find ("starpar1").GetComponent<UnityEngine.ParticleSystem> ().Play ();
				UnityEngine.GameObject.Find ("task1").GetComponent<UnityEngine.AudioSource> ().Play ();

	}

	void nexteffect ()
	{
	}

	void next ()
	{
	}

	void Update ()
	{
	}
}
