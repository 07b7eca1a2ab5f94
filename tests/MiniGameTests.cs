/*
 * Drives three mini-games reached from the work screen: a catch game steered by touch, a sum quiz
 * and a picture match. Each test enters the Play scene through Play and picks a job with Click. It
 * then plays the round by reading scene objects and acting on them. Last, it checks scores, pay
 * into Money, the ads written to Output, and the money seen back at home.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The mini-games, loaded from the work screen, with their pay rules.</summary>
public class MiniGameTests : GameTest
{
	/// <summary>
	/// Reads Money off the Buy component on BuyB, so it only works once the Play scene is loaded
	/// again.
	/// </summary>
	static int MoneyBackHome => GameObject.Find ("BuyB").GetComponent<Buy> ().Money;

	/// <summary>A 10-second round catches no money about one time in ten, so rounds are played
	/// until one does.</summary>
	[Fact]
	public void TheCatchGamePaysTheMoneyCaught ()
	{
		Play (0, 50);
		int caught = 0;
		for (int round = 0; round < 10 && caught == 0; round++) {
			// From the second round on, the previous round's screen must be left with Back before
			// the job is chosen again.
			if (round > 0)
				Click ("Back", "Back", 1);
			Click ("Job", "WorkGl", 1);
			Assert.True (On ("Pause") && !On ("Canvas"));
			Click ("Pause", "GoPlay");
			Assert.True (On ("Canvas") && !On ("Pause"));
			// Each frame moves the player at most 0.9 units toward the coin's x, or holds still
			// when no Money object exists; the 20000-frame cap ends the loop if GmOv never shows.
			for (int frame = 0; frame < 20000 && !On ("GmOv"); frame++) {
				Transform player = GameObject.Find ("Player").transform;
				GameObject money = GameObject.Find ("Money");
				float step = money == null ? 0 : Math.Clamp (money.transform.position.x - player.position.x, -0.9f, 0.9f);
				Engine.Touch (player.position.x + step, player.position.y);
				Engine.Run (1);
			}
			Engine.Release ();
			Engine.Run (20);
			caught = PlayerPrefs.GetInt ("ScoreM1");
		}
		Assert.True (caught > 0);
		// Money began at 0, so the catch, ScoreM2, Money and the MnS text must all be equal.
		Assert.Equal ((caught, caught, caught.ToString ()), (PlayerPrefs.GetInt ("ScoreM2"), PlayerPrefs.GetInt ("Money"), Text ("MnS")));
		Assert.Contains ("Ad: interstitial", Output.ToString ());
		// Back with 0 shows OutB, with 2 hides it again, and with 1 returns home.
		Click ("Back", "Back", 0);
		Assert.True (On ("OutB"));
		Click ("Back", "Back", 2);
		Assert.False (On ("OutB"));
		Click ("Back", "Back", 1);
		Assert.Equal (caught, MoneyBackHome);
	}

	[Fact]
	public void TheBagScoresMoneyFillsWithRubbishAndRocksAndFoodAddsTime ()
	{
		Play (0, 50);
		Click ("Job", "WorkGl", 1);
		Click ("Pause", "GoPlay");
		Mini_game_1 game = Get<Mini_game_1> ("Canvas");
		Drop ("Money");
		Assert.Equal ((1, "1", 0), (PlayerPrefs.GetInt ("ScoreM1"), Text ("Score"), PlayerPrefs.GetInt ("Pack")));
		float time = game.Ti;
		Drop ("Eat1");
		// Drop runs one frame, so the food bonus of 1.3 seconds shows less that frame's
		// Engine.Step, compared to 3 decimals.
		Assert.Equal (1.3f - Engine.Step, game.Ti - time, 3);
		Drop ("Rock");
		Assert.InRange (PlayerPrefs.GetInt ("Pack"), 1, 2);
		// Rubbish raises Pack until it reaches 15, which ends the round; GmOv must stay off until
		// then.
		while (PlayerPrefs.GetInt ("Pack") < 15) {
			Assert.False (On ("GmOv"));
			Drop ("Rubish2");
		}
		Assert.True (On ("GmOv"));
		Engine.Run (10);
		Assert.Equal (1, PlayerPrefs.GetInt ("Money"));
	}

	[Fact]
	public void ARoundThatEndsWithACoinStillUpIsPaidAtOnce ()
	{
		Play (0, 50);
		Click ("Job", "WorkGl", 1);
		Click ("Pause", "GoPlay");
		Drop ("Money");
		// A second Money object is left in the scene as Ti hits zero; after a single frame the
		// round is over and Money already holds the one caught coin.
		new GameObject ("Money");
		Get<Mini_game_1> ("Canvas").Ti = 0;
		Engine.Run (1);
		Assert.Equal ((true, 1), (On ("GmOv"), PlayerPrefs.GetInt ("Money")));
	}

	/// <summary>Puts an object into the bag, where the next frame's physics finds it.</summary>
	static void Drop (string name)
	{
		GameObject thing = new GameObject (name);
		thing.AddComponent<Collider> ();
		thing.transform.position = GameObject.Find ("PackObj").transform.position;
		Engine.Run (1);
	}

	/// <summary>
	/// Pay is the net score times a rate that rises with it in these rows: 3×4=12, 12×8=96,
	/// 21×18=378, and one wrong with three right nets 2, paid 2×4=8. Money starts at 10.
	/// </summary>
	[Theory]
	[InlineData (1, 0, 12, "16", 96)]
	[InlineData (1, 0, 3, "16", 12)]
	[InlineData (2, 0, 21, "23", 378)]
	[InlineData (1, 1, 3, "16", 8)]
	public void TheSumQuizPaysByTiers (int system, int wrong, int right, string time, int pay)
	{
		PlayerPrefs.SetInt ("Stat1", 1);
		PlayerPrefs.SetInt ("Sistem", system);
		Play (10, 50);
		Click ("Job", "WorkGl", 4);
		Assert.True (On ("StartM") && !On ("Game"));
		Click ("Start", "pres", 4);
		Assert.Equal (time, Text ("Timer"));
		for (int i = 0; i < wrong + right; i++) {
			string sum = Text ("Pr");
			// Expects a sum of one-digit operands with the sign between them, such as "3+4".
			int a = sum[0] - '0', b = sum[2] - '0';
			int slot = Array.IndexOf (new[] { Text ("TextA"), Text ("TextB"), Text ("TextC") }, (sum[1] == '+' ? a + b : a - b).ToString ());
			// Answer takes 1 to 3. A right answer passes slot+1; a wrong one passes the next slot
			// round, so slot 2 gives 3 when right and 3 % 3 + 1 = 1 when wrong.
			Click ("Answer", "pres", (i < right ? slot : slot + 1) % 3 + 1);
		}
		RunUntil ("EndGame");
		Assert.Equal (((right - wrong).ToString (), right - wrong, 10 + pay), (Text ("ScrLoc"), PlayerPrefs.GetInt ("ScrGl"), PlayerPrefs.GetInt ("Money")));
		Assert.Contains ("Ad: banner ca-app-pub-0000000000000000/1111111111 shown at the Top", Output.ToString ());
		Assert.Contains ("Ad: interstitial", Output.ToString ());
		Click ("Back", "pres", 5);
		Assert.Equal (10 + pay, MoneyBackHome);
	}

	/// <summary>
	/// Right answers pay 2 each at 20, 3 at 35 and 5 at 71. With none right, ScrG still reads 1,
	/// and two wrong taps cost 2 from 25 money but nothing from 20.
	/// </summary>
	[Theory]
	[InlineData (20, 0, 0, 40)]
	[InlineData (35, 0, 0, 105)]
	[InlineData (71, 0, 0, 355)]
	[InlineData (0, 2, 25, -2)]
	[InlineData (0, 2, 20, 0)]
	public void ThePictureMatchPaysByTiersOrTakesANegativeScore (int right, int wrong, int money, int pay)
	{
		PlayerPrefs.SetInt ("Stat2", 3);
		PlayerPrefs.SetInt ("ScrGl1", 1);
		Play (money, 50);
		Click ("Job", "WorkGl", 6);
		Assert.True (On ("Start") && !On ("Game"));
		Click ("Start", "StartS");
		for (int i = 0; i < wrong + right; i++) {
			string top = Get<SpriteRenderer> ("M1P").sprite.name;
			// Wrong taps hit the top picture M1P itself; right ones hit the single slot with the
			// same sprite, and Single throws if none or several match.
			string slot = i < wrong ? "M1P" : new[] { "M2P1", "M2P2", "M2P3" }.Single (s => Get<SpriteRenderer> (s).sprite.name == top);
			Vector3 at = GameObject.Find (slot).transform.position;
			Tap (at.x, at.y);
		}
		RunUntil ("End");
		Assert.Equal ((Math.Max (1, right).ToString (), money + pay), (Text ("ScrG"), PlayerPrefs.GetInt ("Money")));
		Assert.Contains ("Ad: banner YOUR_BANNER_AD_UNIT_ID shown at the Top", Output.ToString ());
		Assert.Contains ("Ad: interstitial", Output.ToString ());
		Click ("Back", "Back");
		Assert.Equal (money + pay, MoneyBackHome);
	}
}
