/*
 * Plays a random clip on start; endscene bounces next to x 8.91, y -1.14, starts the subpar1 and
 * subpar2 particles and the task5 and task4 sounds, then nexteffect adds LeftArrowEffect to next.
 */
using System;
public class SubparScene: UnityEngine.MonoBehaviour
{private MoveTo moveobj = new MoveTo();
	void Start ()
	{
				UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();

	}

	public void endscene ()
	{
				iTween.MoveTo (UnityEngine.GameObject.Find ("next"), iTween.Hash ("x", 8.91f, "y", -1.14f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
				for (int i=1; i<=2; i++) {
						UnityEngine.GameObject.Find ("subpar" + i).GetComponent<UnityEngine.ParticleSystem> ().Play ();
				}
				UnityEngine.GameObject.Find ("task5").GetComponent<UnityEngine.AudioSource> ().Play ();
				UnityEngine.GameObject.Find ("task4").GetComponent<UnityEngine.AudioSource> ().Play ();

	}

	void nexteffect ()
	{
				// Called by the endscene tween on landing, so the arrow effect starts only after
				// next stops moving.
				UnityEngine.GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}

	void next ()
	{
	}

	void Update ()
	{
	}
}
