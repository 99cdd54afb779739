/*
 * On release of the slider, stores the sensitivity for its five stops; any value between stops
 * changes nothing.
 */
using UnityEngine;

public class SliderSensitivity : MonoBehaviour {
	
	public UISlider slider;

	void OnPress(bool down)
	{
		if(!down)
		{
			if(slider.value == 0f)
			{
				Level.SetSensitivity(0.65f);
			}
			else if(slider.value == 0.25f)
			{
				Level.SetSensitivity(1f);
			}
			else if(slider.value == 0.5f)
			{
				Level.SetSensitivity(1.25f);
			}
			else if(slider.value == 0.75f)
			{
				Level.SetSensitivity(1.75f);
			}
			else if(slider.value == 1f)
			{
				Level.SetSensitivity(2f);
			}
		}
	}
}
