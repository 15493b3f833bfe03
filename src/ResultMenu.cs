/// <summary>
/// endscene bounces the next object to x 8.91, y -1.14, plays the subpar1 and subpar2 particles and
/// the task5 and task4 sounds; once next has landed, nexteffect adds LeftArrowEffect to it.
/// </summary>
public class ResultMenu: UnityEngine.MonoBehaviour
{private MoveTo moveobj = new MoveTo();
	void Start ()
	{
	}

	void stoptruck ()
	{
		
	}

	void stopbtn ()
	{
		
	}

	void home ()
	{
		
	}

	void retry ()
	{
		
	}

	void rateus ()
	{
	}

	public void endscene ()
	{
				// nexteffect runs on this object once the next button has landed.
				iTween.MoveTo (UnityEngine.GameObject.Find ("next"), iTween.Hash ("x", 8.91f, "y", -1.14f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
				// Needs objects named subpar1 and subpar2 in the scene.
				for (int i=1; i<=2; i++) {
						UnityEngine.GameObject.Find ("subpar" + i).GetComponent<UnityEngine.ParticleSystem> ().Play ();
				}
				UnityEngine.GameObject.Find ("task5").GetComponent<UnityEngine.AudioSource> ().Play ();
				UnityEngine.GameObject.Find ("task4").GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void nexteffect ()
	{
				UnityEngine.GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}

	void Update ()
	{
	}
}
