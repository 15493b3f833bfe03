using UnityEngine;

public class EyesLenzHandler : MonoBehaviour {

	public GameObject[] ref_lenz;

	public static EyesLenzHandler Instance;

	// Use this for initialization
	void Start () {
		if (Instance == null)
		{
			Instance = this;
		}
	}

	public void UpdateEyesColor(int indx)
	{
		// indx is 0-based; only that colour stays shown.
		for(var a=0;a<ref_lenz.Length;a++)
		{
			ref_lenz[a].SetActive(false);
		}
		ref_lenz[indx].SetActive(true);
	}
}
