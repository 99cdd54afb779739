using UnityEngine;

/// <summary>
/// The gameplay scene's "Main" object: the player's truck and the day-night cycle.
/// </summary>
public class CarMain : MonoBehaviour {

	public Truck Truck;
	public DayNight dayNight;

	/// <summary>
	/// Stores the hour so that the next map goes on with the same day.
	/// </summary>
	public void SaveTimeAndSky()
	{
		PlayerPrefs.SetFloat("timeInHours", dayNight.timeInHours);
	}
}
