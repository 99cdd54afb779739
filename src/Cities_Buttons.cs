/*
 * Handles a click on one city button: all city buttons are re-enabled through Cities_Buttons2,
 * then this one is disabled to mark it as picked. The static map then gets the id of the first
 * true flag, and MainMenu_Buttons passes it to Level.SetMap.
 */
using UnityEngine;

public class Cities_Buttons : MonoBehaviour {
	
	public Cities_Buttons2 cb2;

	public bool bismarck;
	public bool chicago;
	public bool denver;
	public bool los_angeles;
	public bool memphis;
	public bool miami;
	public bool new_york;
	public bool san_francisco;
	public bool sanantonio;
	public bool seattle;
	public bool washington;
	public bool mexico;
	public bool vancouver;
	public bool winnipeg;

	public static int map = 1;

	
	void OnClick()
	{
		UIButton b = GetComponent<UIButton> ();
		cb2.NormalColor ();
		b.isEnabled = false;


		// The first true flag wins; with none set, map keeps its last value, starting at 1.
		if(bismarck == true)				map = 1;
		else if(chicago == true)			map = 2;
		else if(denver == true)				map = 3;
		else if(los_angeles == true)		map = 4;
		else if(memphis == true)			map = 5;
		else if(miami == true)				map = 6;
		else if(new_york == true)			map = 7;
		else if(san_francisco == true)		map = 8;
		else if(sanantonio == true)			map = 9;
		else if(seattle == true)			map = 10;
		else if(washington == true)			map = 11;
		else if(mexico == true)				map = 23;
		else if(vancouver == true)			map = 26;
		else if(winnipeg == true)			map = 28;
	}


}
