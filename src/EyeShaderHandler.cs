using UnityEngine;

public class EyeShaderHandler : MonoBehaviour {

	public GameObject[] ref_shade;

	public static EyeShaderHandler Instance;

	// Use this for initialization
	void Start () {
		if (Instance == null)
		{
			Instance = this;
		}
	}

	public void UpdateEyesShade(int indx)
	{
		// indx is 0-based; only that colour stays shown.
		for(var a=0;a<ref_shade.Length;a++)
		{
			ref_shade[a].SetActive(false);
		}
		ref_shade[indx].SetActive(true);
	}
}
