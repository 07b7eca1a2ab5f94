using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts as the start does, on a fresh save: scene "Main" loaded and a frame
/// run; then it acts through the same clicks, touches and frames.</summary>
public abstract class GameTest
{
	protected readonly StringWriter Output = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (Output);
		PlayerPrefs.DeleteAll ();
		Social.Active = null;
		PlayGamesPlatform.RefuseSignIn = false;
		PlayGamesPlatform.Instance.SignOut ();
		PlayGamesPlatform.Instance.Unlocked.Clear ();
		PlayGamesPlatform.Instance.Scores.Clear ();
		Engine.Quit = false;
		Engine.Release ();
	}

	protected static void Launch ()
	{
		Engine.Load ("Main");
		Engine.Run (1);
	}

	/// <summary>Plays from the menu with a save whose tutorial is done.</summary>
	protected static Buy Play (int money = 0, int eat = 0)
	{
		PlayerPrefs.SetInt ("Tutorial", 1);
		PlayerPrefs.SetInt ("Money", money);
		PlayerPrefs.SetInt ("Eat", eat);
		Launch ();
		Click ("Play", "Play");
		return GameObject.Find ("BuyB").GetComponent<Buy> ();
	}

	protected static void Click (string button, string handler, int? arg = null)
	{
		Engine.Click (button, handler, arg);
		Engine.Run (1);
	}

	/// <summary>A tap: a touch held for a frame, then lifted.</summary>
	protected static void Tap (float x, float y)
	{
		Engine.Touch (x, y);
		Engine.Run (1);
		Engine.Release ();
		Engine.Run (1);
	}

	protected static T Get<T> (string name) where T : Component => GameObject.Find (name).GetComponent<T> ();

	protected static string Text (string name) => Get<Text> (name).text;

	protected static bool On (string canvas) => Get<Canvas> (canvas).enabled;

	protected static bool Answers (string button) => Get<Button> (button).enabled;

	/// <summary>Runs frames until the canvas is on, a few thousand at most.</summary>
	protected static void RunUntil (string canvas)
	{
		for (int i = 0; i < 20000 && !On (canvas); i++)
			Engine.Run (1);
	}
}
