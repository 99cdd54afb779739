/*
 * Turns every light on only for the one frame after each full second since the last flash, and off
 * otherwise.
 */
using UnityEngine;

public class FlashingLights : MonoBehaviour {

	public GameObject[] lights;
	private float lastUpdate;

	// Update is called once per frame
	void LateUpdate () {

		if(Time.time - lastUpdate >= 1)
		{
			Lights (true);
			lastUpdate = Time.time;
		}
		else
		{
			Lights(false);
		}
	}

	private void Lights(bool on)
	{
		for(int i = 0; i < lights.Length; i++)
		{
			lights[i].SetActive(on);
		}
	}

}
