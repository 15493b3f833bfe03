/*
 * Routes trigger contacts to makeup handlers by the colliding object's tag. For LipStick, EyeBalls
 * and EyeShader, it reads the number after the first underscore in the object's name, makes it
 * zero-based and passes it to the matching handler's update method. Any other tag is ignored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class ItemCollisionHandler : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}
	

	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.tag == "LipStick")
		{
			String name = coll.gameObject.name;
			String[] NameIndxSplit = name.Split ('_');
			// A name like Shade_3 gives index 2; a name with no underscore throws on the array
			// access, and a non-numeric part makes int.Parse throw.
			int Indx = int.Parse(NameIndxSplit[1]);
			Indx-=1;
			LipStickHandler.Instance.UpdateLipStickColor(Indx);
		}
		else if(coll.gameObject.tag == "EyeBalls")
			{
				String  name = coll.gameObject.name;
				String[] NameIndxSplit = name.Split ('_');
				int Indx = int.Parse(NameIndxSplit[1]);
				Indx-=1;
				EyesLenzHandler.Instance.UpdateEyesColor(Indx);

			}


		else if(coll.gameObject.tag == "EyeShader")
		{
			String name = coll.gameObject.name;
			String[] NameIndxSplit = name.Split ('_');
			int Indx = int.Parse(NameIndxSplit[1]);
			Indx-=1;
			EyeShaderHandler.Instance.UpdateEyesShade(Indx);
			
		}
			
	}






	


	// Update is called once per frame
	void Update () {
	
	}
}
