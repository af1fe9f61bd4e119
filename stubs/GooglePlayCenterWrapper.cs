// Stand-in for Google Play Games: signs in at once, shows nothing, keeps what it records while signed in.
using System.Collections.Generic;
using UnityEngine;

public static class GooglePlayCenterWrapper
{
	public static bool SignedIn;
	public static string Shown;
	public static readonly HashSet<string> Achievements = new HashSet<string>();
	public static readonly Dictionary<string, int> Scores = new Dictionary<string, int>();

	static bool Ready(string what)
	{
		Debug.Log("Play Games: " + what + (SignedIn ? "" : " not done, signed out"));
		return SignedIn;
	}

	public static void beginSignIn() { SignedIn = true; Debug.Log("Play Games: signed in"); }
	public static bool isSignedIn() { return SignedIn; }
	public static void showLeaderboard(string leaderboardId) { if (Ready("show leaderboard " + leaderboardId)) Shown = leaderboardId; }
	public static void showAchievements() { if (Ready("show achievements")) Shown = "achievements"; }
	public static void unlockAchievement(string achievementId) { if (Ready("unlock " + achievementId)) Achievements.Add(achievementId); }
	public static void submitScore(string leaderboardId, int score) { if (Ready("score " + score + " on " + leaderboardId)) Scores[leaderboardId] = score; }
}
