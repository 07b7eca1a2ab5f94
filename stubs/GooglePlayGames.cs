// Stand-in for Google Play Games (GooglePlayGames, GooglePlayGames.BasicApi), a sign-in service
// that cannot be reached here. No network work: sign-in answers signed in unless RefuseSignIn is
// set (only a test's own call sets it); reports need a signed-in player; an achievement is
// unlocked once and printed; a leaderboard keeps the best score reported, and prints it.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build () => new PlayGamesClientConfiguration ();
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform ();
		public static bool RefuseSignIn;

		public readonly HashSet<string> Unlocked = new HashSet<string> ();
		public readonly SortedDictionary<string, long> Scores = new SortedDictionary<string, long> ();
		public bool authenticated { get; private set; }
		public ILocalUser localUser => this;

		public static void InitializeInstance (PlayGamesClientConfiguration configuration)
		{
		}

		public static PlayGamesPlatform Activate ()
		{
			Social.Active = Instance;
			return Instance;
		}

		public void Authenticate (Action<bool> callback)
		{
			authenticated = !RefuseSignIn;
			Console.WriteLine (authenticated ? "Play Games: signed in" : "Play Games: sign-in refused");
			callback (authenticated);
		}

		public void SignOut ()
		{
			authenticated = false;
			Console.WriteLine ("Play Games: signed out");
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			if (authenticated && progress >= 100 && Unlocked.Add (achievementID))
				Console.WriteLine ($"Play Games: achievement {achievementID} unlocked");
			callback (authenticated);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			if (authenticated) {
				Scores[board] = Math.Max (score, Scores.GetValueOrDefault (board));
				Console.WriteLine ($"Play Games: {board} score {score}");
			}
			callback (authenticated);
		}

		public void ShowAchievementsUI () => Console.WriteLine ("Play Games achievements: " + string.Join (", ", Unlocked));

		public void ShowLeaderboardUI () => Console.WriteLine ("Play Games leaderboards: " + string.Join (", ", Scores.Select (s => $"{s.Key} {s.Value}")));
	}
}
