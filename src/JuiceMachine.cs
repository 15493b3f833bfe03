/*
 * Drives the juice machine as a chain of button presses and iTween callbacks: three itemove calls
 * unlock the cap, the first cap press unlocks jugbtn, two jugbtn presses run and stop the needle
 * and re-unlock the cap, and the second cap press swings it to -120 and makes the jug draggable. A
 * public jugrot call tilts the jug, plays the particle system matching juiceselection while
 * DepthMask moves, then returns the jug, moves it away and brings in the strawbox with a draggable
 * straw. outstrawbox moves the strawbox out and ends the scene. The dr1, dr2 and dr3 sprites show
 * and hide along with their buttons' enabled state.
 */
using System;
public class JuiceMachine: UnityEngine.MonoBehaviour
{int counter;

	/// <summary>
	/// Counts jugbtn presses; only 1 and 2 do anything beyond disabling the button.
	/// </summary>
	int jugcounter;

	/// <summary>
	/// Counts itemove calls; only the third unlocks the cap.
	/// </summary>
	int itemcounter;

	/// <summary>
	/// Both flow objects are switched off by disAbble, 2.8 s into the 3 s DepthMask move.
	/// </summary>
	public UnityEngine.GameObject redFlow;

	public UnityEngine.GameObject offWeightFlow;

	void Start ()
	{
		jugcounter = 0;
		counter = 0;
		itemcounter = 0;
		// Both buttons start disabled so the cap and jug can't be pressed before the steps that
		// unlock them.
		UnityEngine.GameObject.Find ("cap").GetComponent<tk2dButton> ().enabled = false;
		UnityEngine.GameObject.Find ("jugbtn").GetComponent<tk2dButton> ().enabled = false;
				// Only selections 1 and 2 change layer1; any other value leaves the sprite as
				// placed.
				if (JuiceSelector.juiceselection == 1) {
						UnityEngine.GameObject.Find ("layer1").GetComponent<tk2dSprite> ().SetSprite (UnityEngine.GameObject.Find ("layer1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("layer2"));
				}
				if (JuiceSelector.juiceselection == 2) {
						UnityEngine.GameObject.Find ("layer1").GetComponent<tk2dSprite> ().SetSprite (UnityEngine.GameObject.Find ("layer1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("layer1"));
				}
	}

	void captrue2 ()
	{
		UnityEngine.GameObject.Find ("cap").GetComponent<tk2dButton> ().enabled = true;
				UnityEngine.GameObject.Find ("dr1").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 1f);	
		UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void captrue1 ()
	{
		UnityEngine.GameObject.Find ("cap").GetComponent<tk2dButton> ().enabled = true;
				UnityEngine.GameObject.Find ("dr2").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 1f);
		UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void cap ()
	{
		counter++;
		// The 2 case is checked first and resets counter to 0, so the 1 case below can't also fire
		// on the same press.
		if (counter == 2) {
						iTween.RotateTo (UnityEngine.GameObject.Find ("cap"), iTween.Hash ("z", -120f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "jugdg", "oncompletetarget", gameObject));
				counter = 0;
		}
		if (counter == 1) {
						iTween.RotateTo (UnityEngine.GameObject.Find ("cap"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "jugbtntrue", "oncompletetarget", gameObject));
				}
				// Either way the cap is disabled and dr1 and dr2 hidden until captrue2 re-enables
				// it after the second jugbtn press.
				UnityEngine.GameObject.Find ("cap").GetComponent<tk2dButton> ().enabled = false;
				UnityEngine.GameObject.Find ("dr1").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 0f);	
				UnityEngine.GameObject.Find ("dr2").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 0f);	
				}

	void jugbtntrue ()
	{
		UnityEngine.GameObject.Find ("jugbtn").GetComponent<tk2dButton> ().enabled = true;
				UnityEngine.GameObject.Find ("dr3").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 1f);
		UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
		
	}

	void jugbtn ()
	{
		jugcounter++;
		UnityEngine.GameObject.Find ("jugbtn").GetComponent<tk2dButton> ().enabled = false;
				UnityEngine.GameObject.Find ("dr3").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 0f);	
		// First press: needle to -20 and the machine sound starts, and jugbtn comes back after 2 s
		// via jugbtntrue.
		if (jugcounter == 1) {  	
						iTween.RotateTo (UnityEngine.GameObject.Find ("niddle"), iTween.Hash ("z", -20f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));                
						UnityEngine.GameObject.Find ("machinesound").GetComponent<UnityEngine.AudioSource> ().Play ();
						Invoke ("jugbtntrue", 2f);
				}
		// Second press: the needle returns to 0, the sound stops, and captrue2 re-enables the cap
		// for its second press.
		if (jugcounter == 2) {  	                                         
						iTween.RotateTo (UnityEngine.GameObject.Find ("niddle"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "captrue2", "oncompletetarget", gameObject));
						UnityEngine.GameObject.Find ("machinesound").GetComponent<UnityEngine.AudioSource> ().Stop ();
				}
	}
	
	public void itemove ()
	{
		itemcounter++;
		// Exactly 3 triggers the cap; later calls push the count past 3 and do nothing.
		if (itemcounter == 3) {
						captrue1 ();
				}
	}

	void jugdg ()
	{
		// Once the glass lands, juDg2 makes the jug draggable.
		iTween.MoveTo (UnityEngine.GameObject.Find ("glass"), iTween.Hash ("y", -1.966894f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "juDg2", "oncompletetarget", gameObject));
		UnityEngine.GameObject.Find ("item1").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 0f);
				UnityEngine.GameObject.Find ("item2").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 0f);
		UnityEngine.GameObject.Find ("item3").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1f, 1f, 1f, 0f);
	}

	void juDg2 ()
	{
				UnityEngine.GameObject.Find ("jug").AddComponent<DraggableItem> ();
				UnityEngine.GameObject.Find ("jug").AddComponent<jellyeffect> ();

				UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	public void jugrot ()
	{
				iTween.RotateTo (UnityEngine.GameObject.Find ("jug"), iTween.Hash ("z", 95.6f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "aniplay", "oncompletetarget", gameObject));
		UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void aniplay ()
	{
				if (JuiceSelector.juiceselection == 1) {
						UnityEngine.GameObject.Find ("parani1").GetComponent<UnityEngine.ParticleSystem> ().Play ();
				}
				if (JuiceSelector.juiceselection == 2) {
						UnityEngine.GameObject.Find ("parani2").GetComponent<UnityEngine.ParticleSystem> ().Play ();
				}
				UnityEngine.MonoBehaviour.print ("Activate the flow");
		// DepthMask moves over 3 s in local space; at the end stopar stops the particles and
		// returns the jug.
		iTween.MoveTo (UnityEngine.GameObject.Find ("DepthMask"), iTween.Hash ("y", -1.56f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "stopar", "oncompletetarget", gameObject));
				// Fires at 2.8 s, shortly before the 3 s move ends and stopar runs.
				Invoke ("disAbble", 2.8f);
	}

	void disAbble ()
	{
		redFlow.SetActive (false);
		offWeightFlow.SetActive (false);
	}

	void stopar ()
	{
				// Both particle systems are stopped whatever the selection, which covers whichever
				// one aniplay started.
				UnityEngine.GameObject.Find ("parani1").GetComponent<UnityEngine.ParticleSystem> ().Stop ();
				UnityEngine.GameObject.Find ("parani2").GetComponent<UnityEngine.ParticleSystem> ().Stop ();
				iTween.RotateTo (UnityEngine.GameObject.Find ("jug"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "outjug", "oncompletetarget", gameObject));
		UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void outjug ()
	{
				iTween.MoveTo (UnityEngine.GameObject.Find ("jug"), iTween.Hash ("x", 1.77317f, "y", -5.308677f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "strawbox", "oncompletetarget", gameObject));
		UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void strawbox ()
	{
				// After the strawbox lands, strawdg makes the straw draggable and gives the
				// strawbox ButtonEffect.
				iTween.MoveTo (UnityEngine.GameObject.Find ("strawbox"), iTween.Hash ("y", -1.678148f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "strawdg", "oncompletetarget", gameObject));
	}

	void strawdg ()
	{
				UnityEngine.GameObject.Find ("straw").AddComponent<DraggableItem> ();
				UnityEngine.GameObject.Find ("strawbox").AddComponent<ButtonEffect> ();
				UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	public void endscene ()
	{
				iTween.MoveTo (UnityEngine.GameObject.Find ("next"), iTween.Hash ("y", -2.21f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
				UnityEngine.GameObject.Find ("starpar1").GetComponent<UnityEngine.ParticleSystem> ().Play ();
				UnityEngine.GameObject.Find ("task1").GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	public void outstrawbox ()
	{
				// endscene runs once the strawbox has moved out.
				iTween.MoveTo (UnityEngine.GameObject.Find ("strawbox"), iTween.Hash ("y", -4.240011f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "endscene", "oncompletetarget", gameObject));
		UnityEngine.GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<UnityEngine.AudioSource> ().Play ();
	}

	void next ()
	{
		UnityEngine.Application.LoadLevel ("Scene4");
	}

	void Update ()
	{
	}
}
