using UnityEngine;

/// <summary>
/// The player's settings and career, kept in PlayerPrefs, and the flags that tell the next scene
/// how it was reached.
/// </summary>
public static class Level {

	public static int loadGame;
	public static int showads;
	public static int loadingmap;
	public static int entrypoint;
	public static bool savegame;
	public static bool spawnpoint;

	// Speed units: 0 km/h, 1 mph.
	public static int GetSpeed()
	{
		return PlayerPrefs.GetInt("speed", 0);
	}

	public static void SetSpeed(int speed)
	{
		PlayerPrefs.SetInt("speed", speed);
	}

	// Driving modes: 0 tilting, 1 buttons, 2 steering wheel.
	public static int GetDrivingMode()
	{
		return PlayerPrefs.GetInt("drivingMode", 0);
	}

	public static void SetDrivingMode(int mode)
	{
		PlayerPrefs.SetInt("drivingMode", mode);
	}

	public static float GetSensitivity()
	{
		return PlayerPrefs.GetFloat("sensitivity", 1.25f);
	}

	public static void SetSensitivity(float sensitivity)
	{
		PlayerPrefs.SetFloat("sensitivity", sensitivity);
	}

	public static int GetTimesPlayed()
	{
		return PlayerPrefs.GetInt("timesPlayed", 0);
	}

	public static void SetTimesPlayed(int times)
	{
		PlayerPrefs.SetInt("timesPlayed", times);
	}

	// 0 until a career has been started.
	public static int GetFirstTime()
	{
		return PlayerPrefs.GetInt("firstTime", 0);
	}

	public static void SetFirstTime(int firstTime)
	{
		PlayerPrefs.SetInt("firstTime", firstTime);
	}

	public static int GetJobsDone()
	{
		return PlayerPrefs.GetInt("jobsDone", 0);
	}

	public static int GetMoney()
	{
		return PlayerPrefs.GetInt("money", 0);
	}

	// Kilometres driven.
	public static float GetDistance()
	{
		return PlayerPrefs.GetFloat("distance", 0f);
	}

	// 0 means ads are shown.
	public static int GetPremiumAds()
	{
		return PlayerPrefs.GetInt("premiumAds", 0);
	}

	public static void SetMap(int map)
	{
		PlayerPrefs.SetInt("map", map);
	}

	/// <summary>
	/// Starts a career with no jobs, money or distance; the map is set before, so it stays.
	/// </summary>
	public static void NewGame()
	{
		PlayerPrefs.SetInt("jobsDone", 0);
		PlayerPrefs.SetInt("money", 0);
		PlayerPrefs.SetFloat("distance", 0f);
	}
}
