// Stand-in for the Play Games plug-in: no sign-in service here, so each call prints one line.
using System;

public static class GPGSUnityPlugin
{
	public static void EnableDebugLog(bool on) { Console.WriteLine("Play Games: debug log " + on); }

	public static void StartPlay(bool on) { Console.WriteLine("Play Games: started"); }

	public static void StartConnections() { Console.WriteLine("Play Games: connecting"); }

	public static void BeginUserInitiatedSignIn() { Console.WriteLine("Play Games: sign-in"); }

	public static void ShowAchievements() { Console.WriteLine("Play Games: achievements"); }

	public static void ShowLeaderboards() { Console.WriteLine("Play Games: leaderboards"); }

	public static void SubmitScoreImmediate(string leaderboardId, long score)
	{
		Console.WriteLine("Play Games: score " + score + " to " + leaderboardId);
	}
}
