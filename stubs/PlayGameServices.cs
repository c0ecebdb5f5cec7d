// Stand-in for the Play Games plug-in: a local player signs in at once; unlocked achievements and
// each board's best score are remembered in memory, and the show calls log them.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GPGLeaderboardTimeScope { AllTime }

public class GPGManager
{
	public static Action<string> authenticationSucceededEvent;
}

public class PlayGameServices
{
	static bool signedIn;
	public static List<string> achievements = new List<string>();
	public static Dictionary<string, long> scores = new Dictionary<string, long>();

	public static void init(string appId, bool first, bool second, bool third) { }
	public static bool isSignedIn() { return signedIn; }

	public static void authenticate()
	{
		signedIn = true;
		Debug.Log("Play Games: signed in");
		GPGManager.authenticationSucceededEvent?.Invoke("local player");
	}

	public static void unlockAchievement(string id, bool notify)
	{
		if (!achievements.Contains(id))
			achievements.Add(id);
	}

	public static void submitScore(string board, long score)
	{
		long best;
		if (!scores.TryGetValue(board, out best) || score > best)
			scores[board] = score;
	}

	public static void showAchievements() { Debug.Log("Play Games achievements: " + string.Join(", ", achievements)); }

	public static void showLeaderboard(string board, GPGLeaderboardTimeScope scope)
	{
		long best;
		scores.TryGetValue(board, out best);
		Debug.Log("Play Games leaderboard " + board + ": best " + best);
	}
}
