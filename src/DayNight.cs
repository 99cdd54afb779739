using UnityEngine;

/// <summary>
/// The time of day, in hours, that the day-night cycle sets.
/// </summary>
public class DayNight : MonoBehaviour {

	public float timeInHours;
}
