/*
 * Re-enables every button in its array, clearing any city selection.
 */
using UnityEngine;

public class Cities_Buttons2 : MonoBehaviour {
	
	public UIButton[] buttons; 
		
	
	public void NormalColor()
	{

		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].isEnabled = true;
		}

	}
}
