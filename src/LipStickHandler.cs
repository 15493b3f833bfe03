using UnityEngine;

public class LipStickHandler : MonoBehaviour {

	public GameObject[] ref_lipstick;

	public static LipStickHandler Instance;

	// Use this for initialization
	void Start () {
		if (Instance == null)
		{
			Instance = this;
		}
	}

	public void UpdateLipStickColor(int indx)
	{
		// indx is 0-based; only that colour stays shown.
		for(var a=0;a<ref_lipstick.Length;a++)
		{
			ref_lipstick[a].SetActive(false);
		}
		ref_lipstick[indx].SetActive(true);
	}
}
