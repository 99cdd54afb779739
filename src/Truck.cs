using UnityEngine;

/// <summary>
/// What the truck's driving code sets and the dashboard shows.
/// </summary>
public class Truck : MonoBehaviour {

	// km/h
	public int speed;
	public bool leftBlinkers;
	public bool rightBlinkers;
	// 0 off, 1 low beam, 2 high beam.
	public int headlight_phase;
}
