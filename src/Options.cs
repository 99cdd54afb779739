/*
 * Shows and changes two saved settings in the options panel: steering mode 0 Tilting, 1 Buttons, 2
 * Steering Wheel, and speed unit 0 km/h or 1 mph, which Dashboard reads.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	
	public UILabel steering;
	public UILabel metrics;

	// Use this for initialization
	void Start () {
	
		if(Level.GetDrivingMode() == 0)
		{
			steering.text = "Tilting";
		}
		else if(Level.GetDrivingMode() == 1)
		{
			steering.text = "Buttons";
		}
		else if(Level.GetDrivingMode() == 2)
		{
			steering.text = "Steering Wheel";
		}

		if(Level.GetSpeed() == 0)
		{
			metrics.text = "KM/H";
		}
		else 
		{
			metrics.text = "MPH";
		}


	}
	
	public void ChangeSteering(bool right)
	{
		// Right cycles 0, 1, 2, 0; left runs the same cycle backward. A mode outside 0 to 2 is
		// left unchanged.
		if(right)
		{

			if(Level.GetDrivingMode() == 0)
			{
				steering.text = "Buttons";
				Level.SetDrivingMode(1);
			}
			else if(Level.GetDrivingMode() == 1)
			{
				steering.text = "Steering Wheel";
				Level.SetDrivingMode(2);
			}
			else if(Level.GetDrivingMode() == 2)
			{
				steering.text = "Tilting";
				Level.SetDrivingMode(0);
			}
		}
		else
		{
			if(Level.GetDrivingMode() == 0)
			{
				steering.text = "Steering Wheel";
				Level.SetDrivingMode(2);
			}
			else if(Level.GetDrivingMode() == 1)
			{
				steering.text = "Tilting";
				Level.SetDrivingMode(0);
			}
			else if(Level.GetDrivingMode() == 2)
			{
				steering.text = "Buttons";
				Level.SetDrivingMode(1);
			}
		}
	}

	public void ChangeMetrics(bool right)
	{
		// With two units the direction is ignored; each call flips the unit.
		if(Level.GetSpeed() == 0)
		{
			metrics.text = "MPH";
			Level.SetSpeed(1);
		}
		else 
		{
			metrics.text = "KM/H";
			Level.SetSpeed(0);
		}
	}

}
