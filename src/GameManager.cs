/*
 * Holds shared game state as one lazily created plain object rather than a component. The first
 * read of Instance builds it, and every later read returns that same object. Its flags, selections
 * and positions therefore last for the whole run, across scene loads, until something resets them.
 * The private constructor leaves Instance as the only way to reach it.
 */
using System;
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	#region FlagsBool
	
	public bool b_FirstTimeGame = false;
	
	public bool b_IsFirstTime = false;
	
	public bool b_ratingDialogShown = false;
	
	public bool b_OneDirtDone = false;
	
	public bool b_TwoDirtDone = false;
	
	public bool b_ThreeDirtDone = false;
	
	public bool b_FourDirtDone = false;
	
	public bool b_FiveDirtDone = false;
	
	public bool b_SixDirtDone = false;
	
	public bool b_DirstCompleted = false;
	
	public bool b_SecondTyreDone = false;
	
	public bool b_ThirdTyreDone = false;
	
	public bool b_FirstTyreDone = false;
	
	public bool b_AllTyreDone = false;
	
	public bool b_SoapFirstPos = false;
	
	public bool b_SoapCompleted = false;
	
	public bool b_SoapUpdateStopper = false;
	
	public bool b_WaterShowerDone = false;
	
	public bool b_WaterShowerFirst = false;
	
	public bool b_WaterCompleted = false;
	
	public bool b_TowelDone = false;
	
	public bool b_TowelCompleted = false;
	
	public bool b_ShinerDone = false;
	
	public bool b_ShinerCompleted = false;
	
	public bool b_CrackFirstDone = false;
	
	public bool b_CrackSecondDone = false;
	
	public bool b_AllCrackDone = false;
	
	public bool b_ExitDialogEnable = false;
	
	public bool b_BtnEnabled = false;

	#endregion

	public Vector3 v_LastPosition = new Vector3();

	public Vector3 v_CurrentPosition = new Vector3();

	public int i_TruckNo = 1;
	
	public int i_TruckColorNo = 3;
	
	public int i_SelectedCar = 1;
	
	public int i_SelectedColor = 1;
	
	public int i_SelectedTyre = 1;
	
	public int i_SelectedSticker = 0;
	
	public int i_SelectedAddon = 0;
	
	public int i_SelectedLight = 0;
	
	public int i_SelectedSmiley = 0;
	
	public int i_SelectedBg = 0;
	
	public float f_StickerX;
	
	public float f_StickerY;
	
	public float f_SmileyX;
	
	public float f_SmileyY;
	
	public float f_AddonX;
	
	public float f_AddonY;
	
	public string s_DialogObjectName = String.Empty;

	public float f_SoapDummyValue = 0.0f;

	public float f_ShowerDummyValue = 0.0f;

	public bool isCarrotEnabled=false;

	public GameObject HandObject;
	public bool itemselect = false;

	private GameManager()
	{
	}

	public static GameManager Instance
	{
		get
		{
			// Built on first access only; nothing here ever replaces or clears it.
			if(instance==null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
