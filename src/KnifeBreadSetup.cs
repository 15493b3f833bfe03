/*
 * Runs a knife scene when loadedLevel is 1 and a bread scene otherwise, then hands over to five
 * item buttons and their panels. Each path slides its stand in and makes the knife or bread
 * draggable; an outside call to moveitem or standout moves it out, and either way itemsmove lines
 * up btn1 to btn5. btn shows one ItemPanel at a time, Update gives drag components to whatever
 * itemname names when GameManager.Instance.itemselect is set, and once endcounter reaches 5
 * itemset places bun2 and endscene brings in the next button. Static fields outlive a scene load,
 * so Start resets them.
 */
using System;
public class KnifeBreadSetup: UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ItemPanel1;

	public UnityEngine.GameObject ItemPanel2;

	public UnityEngine.GameObject ItemPanel3;

	public UnityEngine.GameObject ItemPanel4;

	public UnityEngine.GameObject ItemPanel5;

	/// <summary>
	/// Last panel number picked through btn.
	/// </summary>
	public static int counter;

	/// <summary>
	/// How many buttons btntrue has unlocked, in order from btn1.
	/// </summary>
	int btncounter;

	/// <summary>
	/// Name of the object Update makes draggable on the next mouse release while
	/// GameManager.Instance.itemselect is true.
	/// </summary>
	public static string itemname;

	/// <summary>
	/// Read in Update; at 5 or more the closing step runs once.
	/// </summary>
	public static int endcounter;

	/// <summary>
	/// Guards itemset so Update starts it only once even while endcounter stays at 5 or more.
	/// </summary>
	bool sceneend;
	void Start ()
	{
		sceneend = false;
		endcounter = 0;
		itemname = string.Empty;
		GameManager.Instance.itemselect = false;
		btncounter = 0;
		counter = 0;
		// All five buttons begin disabled and at half alpha; btntrue later restores each to full
		// alpha.
		for (int i=1; i<=5; i++) {
			UnityEngine.GameObject.Find ("btn" + i).GetComponent<tk2dButton> ().enabled = false;
			UnityEngine.GameObject.Find ("btn" + i).GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 0.5f);
		}

		// Build index 1 takes the knife path; any other index the bread path.
		if (UnityEngine.Application.loadedLevel == 1) {
			knifemove ();
		} else {
			breadmove ();
		}
	}

	void breadmove ()
	{
				iTween.MoveTo (UnityEngine.GameObject.Find ("breadstand"), iTween.Hash ("x", 3.300161f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "breadDg", "oncompletetarget", gameObject));
	}

	void breadDg ()
	{
				// Full alpha shows the bread, which is draggable from here on because DraggableItem is added.
				UnityEngine.GameObject.Find ("bread").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 1f);
				UnityEngine.GameObject.Find ("bread").AddComponent<DraggableItem> ();
				UnityEngine.GameObject.Find ("breadstand").AddComponent<jellyeffect> ();
				UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void knifemove ()
	{
				iTween.MoveTo (UnityEngine.GameObject.Find ("knifeset"), iTween.Hash ("x", 2.697374f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "knifeDg", "oncompletetarget", gameObject));
	}

	void knifeDg ()
	{
		UnityEngine.GameObject.Find ("knife").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 1f);
		UnityEngine.GameObject.Find ("knife").AddComponent<DraggableItem> ();
		UnityEngine.GameObject.Find ("knifeset").AddComponent<jellyeffect> ();
				UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void itemsmove ()
	{
				// Every button moves to the same local x, forming a column; only btn5's tween has
				// a callback, so btntrue runs once when the last one arrives.
				iTween.MoveTo (UnityEngine.GameObject.Find ("btn1"), iTween.Hash ("x", -4.110354f, "y", 1.61f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
				iTween.MoveTo (UnityEngine.GameObject.Find ("btn2"), iTween.Hash ("x", -4.110354f, "y", 0.62f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
				iTween.MoveTo (UnityEngine.GameObject.Find ("btn3"), iTween.Hash ("x", -4.110354f, "y", -0.42f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
		iTween.MoveTo (UnityEngine.GameObject.Find ("btn4"), iTween.Hash ("x", -4.110354f, "y", -1.44f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
		iTween.MoveTo (UnityEngine.GameObject.Find ("btn5"), iTween.Hash ("x", -4.110354f, "y", -2.43f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "btntrue", "oncompletetarget", gameObject));
			UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	public void btntrue ()
	{
		btncounter++;
		// Each call unlocks the next button: first btn1, then btn2, up to btn5; calls past the
		// fifth only raise the count.
		if (btncounter <= 5) {
						UnityEngine.GameObject.Find ("btn" + btncounter).GetComponent<tk2dButton> ().enabled = true;
						UnityEngine.GameObject.Find ("btn" + btncounter).AddComponent<ButtonEffect> ();
						UnityEngine.GameObject.Find ("btn" + btncounter).GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 1f);
				}
	}

	void btn (int num)
	{
				// Any num shows the grid and sets counter; only 1 to 5 pick a panel, turning that
				// one on and the other four off.
				UnityEngine.GameObject.Find ("grid").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 1f);
		counter = num;
		if (num == 1) {
			ItemPanel1.SetActive (true);
			ItemPanel2.SetActive (false);
			ItemPanel3.SetActive (false);
			ItemPanel4.SetActive (false);
			ItemPanel5.SetActive (false);
		}
		if (num == 2) {
			ItemPanel1.SetActive (false);
			ItemPanel2.SetActive (true);
			ItemPanel3.SetActive (false);
			ItemPanel4.SetActive (false);
			ItemPanel5.SetActive (false);
		}
		if (num == 3) {
			ItemPanel1.SetActive (false);
			ItemPanel2.SetActive (false);
			ItemPanel3.SetActive (true);
			ItemPanel4.SetActive (false);
			ItemPanel5.SetActive (false);
		}
		if (num == 4) {
			ItemPanel1.SetActive (false);
			ItemPanel2.SetActive (false);
			ItemPanel3.SetActive (false);
			ItemPanel4.SetActive (true);
			ItemPanel5.SetActive (false);
		}
		if (num == 5) {
			ItemPanel1.SetActive (false);
			ItemPanel2.SetActive (false);
			ItemPanel3.SetActive (false);
			ItemPanel4.SetActive (false);
			ItemPanel5.SetActive (true);
		}
	}

	public void standout ()
	{
				iTween.MoveTo (UnityEngine.GameObject.Find ("breadstand"), iTween.Hash ("x", 6.05f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "oncomplete", "itemsmove", "oncompletetarget", gameObject));
	}

	public void moveitem ()    
	{
				// Slides the knife along x over 2 s; knifeout runs when it stops.
				iTween.MoveTo (UnityEngine.GameObject.Find ("knife"), iTween.Hash ("x", -1.37f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "knifeout", "oncompletetarget", gameObject));
	}

	void knifeout ()
	{
				// A higher sorting order draws the knife in front of sprites with a lower order
				// while it drops.
				UnityEngine.GameObject.Find ("knife").GetComponent<tk2dSprite> ().SortingOrder = 50;
				iTween.MoveTo (UnityEngine.GameObject.Find ("knife"), iTween.Hash ("y", -3.95902f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
				iTween.RotateTo (UnityEngine.GameObject.Find ("bun2"), iTween.Hash ("z", 57.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
				// The knifeset's exit, not the knife's drop, leads on to itemsmove.
				iTween.MoveTo (UnityEngine.GameObject.Find ("knifeset"), iTween.Hash ("x", 6.15f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "oncomplete", "itemsmove", "oncompletetarget", gameObject));
				// Spins the knife with a ping-pong loop, so it keeps turning back and forth.
				iTween.RotateTo (UnityEngine.GameObject.Find ("knife"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.pingPong, "time", 0.5f, "easeType", iTween.EaseType.linear));    	
			UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void itemset ()
	{
				// On build index 1 bun2 is moved and turned back to 0 together, and endscene
				// follows the turn; elsewhere a single move leads to endscene.
				if (UnityEngine.Application.loadedLevel == 1) {
						iTween.MoveTo (UnityEngine.GameObject.Find ("bun2"), iTween.Hash ("x", -0.7157952f, "y", 0.3f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
								iTween.RotateTo (UnityEngine.GameObject.Find ("bun2"), iTween.Hash ("z", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "endscene", "oncompletetarget", gameObject));
				} else {
						iTween.MoveTo (UnityEngine.GameObject.Find ("bun2"), iTween.Hash ("x", 0.0430609f, "y", 0.3179146f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "endscene", "oncompletetarget", gameObject));
				}
	}

	public void endscene ()
	{
				iTween.MoveTo (UnityEngine.GameObject.Find ("next"), iTween.Hash ("y", -2.21f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
				UnityEngine.GameObject.Find ("starpar1").GetComponent<UnityEngine.ParticleSystem> ().Play ();
				UnityEngine.GameObject.Find ("task1").GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void nexteffect ()
	{
	}

	void next ()
	{
				UnityEngine.Application.LoadLevel ("Scene8");
    }

	void Update ()
	{
				// Waits for a mouse release, then gives the object named by itemname DraggableItem
				// and jellyeffect and clears the flag so they are added only once.
				if (UnityEngine.Input.GetMouseButtonUp (0)) {
						if (GameManager.Instance.itemselect) {
				UnityEngine.GameObject.Find (itemname).AddComponent<DraggableItem> ();
				UnityEngine.GameObject.Find (itemname).AddComponent<jellyeffect> ();
								GameManager.Instance.itemselect = false;
						}
				}
				if (endcounter >= 5 && !sceneend) {
						itemset ();
						sceneend = true;
				}
	}
}
