using UnityEngine;

public class MoveTo : MonoBehaviour 
{

	public MoveTo()
	{}	
	// Use this for initialization
	void Start ()
    { }
	
	// helper routine to move gameobject, takes( gameobject to move, x to move,y to move, time and delay, tweenEffect, callback function, and gameobject of oncompletefunction )
    public void Moveto(GameObject gameobjectname,float X, float Y, float time, float delaytime, iTween.EaseType easingEffect, string oncompltefunction,GameObject obj)
    {
        // Arguments pass straight to iTween; oncompltefunction is called by name on obj when the
        // tween ends.
        iTween.MoveTo(gameobjectname, iTween.Hash("x", X, "y", Y, "time", time, "delay", delaytime, "easetype", easingEffect, "oncomplete", oncompltefunction, "oncompletetarget", obj));
    }

	// Update is called once per frame
	void Update () {
	
	}
}
