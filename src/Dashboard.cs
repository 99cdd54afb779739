/*
 * Refreshes the truck's dashboard each LateUpdate from CarMain state: speed in the unit picked in
 * Options, the day-night clock, and the blinker and headlight lamps. Each lamp is both an
 * on-screen sprite and a material, and the code keeps the two in step: grey sprite and white
 * material when off, green or cyan when on.
 */
using UnityEngine;

public class Dashboard : MonoBehaviour {

	public CarMain carMain;
	public UILabel speedText;
	public UISprite fatigue;
	public UISprite damage;
	public UISprite low_beam;
	public UISprite high_beam;
	public UISprite leftBlink;
	public UISprite rightBlink;
	public UILabel timeText;
	public Transform fuel_indicator;
	private int restSeconds;
	public Material lArrow;
	public Material rArrow;
	public Material lBeam;
	public Material hBeam;

	// Use this for initialization
	void Start () {

		leftBlink.color = Color.grey;
		lArrow.color = Color.white;
		rightBlink.color = Color.grey;
		rArrow.color = Color.white;
	
	}
	
	// Update is called once per frame
	void LateUpdate () {

		if(Level.GetSpeed() == 0)
		{
			speedText.text = carMain.Truck.speed.ToString() + "\n KM/H";
		}
		else
		{
			// Speed setting 1 means miles; 0.621 converts km/h, so 100 becomes 62.1.
			speedText.text = (carMain.Truck.speed*0.621).ToString() + "\n MPH";
		}

		float time_float =  carMain.dayNight.timeInHours;
		int hours = (int)time_float;
		// Takes the fraction of the hour as hundredths, then scales it to 0-59: 14.5 gives 50,
		// then 30, shown as 14:30; 14.05 gives 5, then 3, padded below to 14:03.
		int minutes = (int)((time_float - Mathf.Floor(time_float)) * 100f);
		minutes = (minutes * 60) / 100;
		if(minutes > 9)	timeText.text = hours.ToString() + ":" + minutes.ToString();
		else		timeText.text = hours.ToString() + ":0" + minutes.ToString();

		if(carMain.Truck.leftBlinkers)
		{
			// A switch straight across from the other side leaves that side dark.
			rightBlink.color = Color.grey;
			rArrow.color = Color.white;
			// Time.time modulo 2, truncated, is 1 during every odd second, so the lamp is one
			// second on and one second off.
			restSeconds = (int)(Time.time % 2);
			if(restSeconds == 1)
			{
				leftBlink.color = Color.green;
				lArrow.color = Color.green;
			}
			else
			{
				leftBlink.color = Color.grey;
				lArrow.color = Color.white;
			}
		}
		else if(carMain.Truck.rightBlinkers)
		{
			leftBlink.color = Color.grey;
			lArrow.color = Color.white;
			restSeconds = (int)(Time.time % 2);
			if(restSeconds == 1)
			{
				rightBlink.color = Color.green;
				rArrow.color = Color.green;
			}
			else
			{
				rightBlink.color = Color.grey;
				rArrow.color = Color.white;
			}
		}
		else
		{
			if(rightBlink.color != Color.grey)
			{
				rightBlink.color = Color.grey;
			}
			if(leftBlink.color != Color.grey)
			{
				leftBlink.color = Color.grey;
			}
			if(lArrow.color != Color.white)
			{
				lArrow.color = Color.white;
			}
			if(rArrow.color != Color.white)
			{
				rArrow.color = Color.white;
			}
		}

		// Only phase 0 resets both beam lamps; phase 1 sets just the low-beam pair and phase 2
		// just the high-beam pair.
		if(carMain.Truck.headlight_phase == 0)
		{
			if(low_beam.color != Color.grey)
			{
				low_beam.color = Color.grey;
			}
			if(high_beam.color != Color.grey)
			{
				high_beam.color = Color.grey;
			}
			if(hBeam.color != Color.white)
			{
				hBeam.color = Color.white;
			}
			if(lBeam.color != Color.white)
			{
				lBeam.color = Color.white;
			}
		}
		else if(carMain.Truck.headlight_phase == 1)
		{
			if(low_beam.color != Color.green)
			{
				low_beam.color = Color.green;
			}
			if(lBeam.color != Color.green)
			{
				lBeam.color = Color.green;
			}
		}
		else if(carMain.Truck.headlight_phase == 2)
		{
			if(high_beam.color != Color.cyan)
			{
				high_beam.color = Color.cyan;
			}
			if(hBeam.color != Color.cyan)
			{
				hBeam.color = Color.cyan;
			}
		}

	}

}
