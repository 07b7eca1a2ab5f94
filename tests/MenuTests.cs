/*
 * Tests the menu scene: each test starts from GameTest's fresh save and signed-out platform,
 * presses menu buttons by handler name, and checks the save, the texts, the Play Games platform
 * and the console output. The last test runs the program's own entry point twice on one save file,
 * feeding it commands as standard input.
 */
using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>Scene "Main": the menu.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void PlayResetsTheCountdownAndLoadsPlay ()
	{
		PlayerPrefs.SetInt ("Dead", 1);
		Launch ();
		Assert.Equal (5, PlayerPrefs.GetInt ("Dead"));
		Click ("Play", "Play");
		Assert.Equal ("Play", Engine.Scene);
	}

	[Fact]
	public void SignInReportsTheBestScoresOrAsksToTapAgain ()
	{
		PlayerPrefs.SetInt ("ScoreM2", 12);
		PlayerPrefs.SetInt ("ScrGl", 30);
		PlayerPrefs.SetInt ("ScrGl1", 7);
		Launch ();
		Click ("Gp", "GoogP");
		Assert.Equal ("Вы подключены к Google Play", Text ("Gp"));
		// Scores is a SortedDictionary, so Values come in the boards' key order, not in the order
		// they were reported.
		Assert.Equal (new long[] { 12, 30, 7 }, PlayGamesPlatform.Instance.Scores.Values);

		PlayGamesPlatform.RefuseSignIn = true;
		Click ("Gp", "GoogP");
		Assert.StartsWith ("Нет подключения", Text ("Gp"));
	}

	[Fact]
	public void LeaderboardsAndAchievementsOpen ()
	{
		PlayerPrefs.SetInt ("ScrGl", 30);
		Launch ();
		Click ("Gp", "GoogP");
		Click ("Leaders", "Record");
		Click ("Medals", "Ach");
		Assert.Contains ("Play Games leaderboards: LEADERBOARD_ID_1 0, LEADERBOARD_ID_2 30", Output.ToString ());
		Assert.Contains ("Play Games achievements:", Output.ToString ());
	}

	/// <summary>Runs the start itself twice on one save file.</summary>
	[Fact]
	public void ExitSignsOutAndQuitsAndTheNextStartFindsTheSave ()
	{
		string save = Path.GetTempFileName ();
		// Lines of "key int value", the form PlayerPrefs.Load parses.
		File.WriteAllText (save, "Tutorial int 1\nEat int 20\n");
		Start (save, "click Gp GoogP\nclick Play Play\nclick Job WorkGl 2\nclick Exit ExitS\nclick Exit Exit\nclick Play Play\n");
		// "click Exit Exit" quits, and the loop checks Engine.Quit before reading the next line,
		// so the final "click Play Play" never runs.
		Assert.EndsWith ("Play Games: signed out\n", Output.ToString ());
		Assert.False (PlayGamesPlatform.Instance.authenticated);

		Start (save, "show\n");
		// Output still holds the first run's lines too; Eat went from 20 to 15 and was written
		// back by PlayerPrefs.Save.
		Assert.Contains ("Eat=15", Output.ToString ());
		File.Delete (save);
	}

	static void Start (string save, string input)
	{
		// The first run left Quit true; without this reset the second run would stop before
		// reading any command.
		Engine.Quit = false;
		Console.SetIn (new StringReader (input));
		// The top-level statements take the string[] of arguments as their single parameter, so it
		// is wrapped in an object[].
		typeof (Engine).Assembly.EntryPoint.Invoke (null, new object[] { new[] { save } });
	}
}
