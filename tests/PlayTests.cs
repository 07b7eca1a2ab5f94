/*
 * Exercises the Play scene: the home restored from PlayerPrefs, shop sections and purchases, food
 * and jobs, the starvation countdown and game over, status ranks, the company, the tutorial, exit,
 * achievements and the home banner. Each test seeds PlayerPrefs and enters the scene through Play
 * or Launch. It drives the scene with Click and frame runs, then asserts on the Buy component,
 * PlayerPrefs, texts, sprites and captured Output. Position and Sprite need the named object to
 * exist in the loaded scene.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene "Play": the room, its shop, work and stats, then the rules they rest on.</summary>
public class PlayTests : GameTest
{
	static Vector3 Position (string name) => GameObject.Find (name).transform.position;

	static string Sprite (string name) => Get<SpriteRenderer> (name).sprite.name;

	[Fact]
	public void TheHomeIsRestoredFromTheSave ()
	{
		PlayerPrefs.SetInt ("Stat", 1);
		PlayerPrefs.SetInt ("Stat1", 1);
		// The saved progress of 120.4 is shown below as the whole number 120 over 200.
		PlayerPrefs.SetFloat ("st1", 120.4f);
		PlayerPrefs.SetInt ("Monitor", 1);
		PlayerPrefs.SetInt ("Sistem", 2);
		Buy buy = Play (50, 20);
		Assert.Equal ((50, 20, 1), (buy.Money, buy.Eat, buy.Stat1));
		Assert.Equal (("умник", "120/200"), (Text ("Status"), Text ("StatusT")));
		Assert.Equal (("Monitor1", "(0.88, 0.79, -1)", 1.1f), (Sprite ("Monitor(Clone)"), Position ("Monitor(Clone)").ToString (), GameObject.Find ("Monitor(Clone)").transform.localScale.x));
		Assert.Equal (("Sistem2", "(2.46, -1.98, -0.9)"), (Sprite ("Sistem(Clone)"), Position ("Sistem(Clone)").ToString ()));
		Assert.Equal (("Keyboard0", "Mouse0", "Cheir0"), (Sprite ("Keyboard(Clone)"), Sprite ("Mouse(Clone)"), Sprite ("Cheir(Clone)")));
		Assert.True (On ("HomeG") && !On ("BuyMain") && !On ("Stat") && !On ("Tutorial"));
	}

	[Fact]
	public void TheHomeScreenShowsAndSavesMoneyFoodAndCountdown ()
	{
		Buy buy = Play (3, 2);
		Assert.Equal (("3", "2", "5"), (Text ("Dollars"), Text ("EatSc"), Text ("DeadS")));
		Click ("Work", "GoWork");
		// Each job costs 5 food. The first takes Eat from 2 to -3. The second finds Eat negative,
		// so it leaves Eat at -3 and drops the countdown from 5 to 4.
		Click ("Job", "WorkGl", 2);
		Click ("Job", "WorkGl", 2);
		Assert.Equal ((-3, buy.Money), (PlayerPrefs.GetInt ("Eat"), PlayerPrefs.GetInt ("Money")));
		Assert.Equal (buy.Money.ToString (), Text ("Dollars"));
		Assert.Equal (("4", 4), (Text ("DeadS"), PlayerPrefs.GetInt ("Dead")));
		Assert.True (Get<Text> ("Stop!").enabled);
		Assert.Equal (0, Get<Text> ("Stop!").color.g);

		Click ("Work", "BackWork");
		Assert.False (Get<Text> ("Stop!").enabled);
		Assert.Equal ("Основать-10000$", Text ("ComN"));
		Click ("Sandwich", "EatB", 2);
		// The countdown returns to 5 only once a frame has run after the meal.
		Engine.Run (1);
		Assert.Equal ("5", Text ("DeadS"));

		Assert.Equal (134, Get<RectTransform> ("Static").offsetMax.x);
		Assert.Equal (-120, Get<RectTransform> ("BuyB").offsetMin.x);
		(Screen.width, Screen.height) = (800, 480);
		// One landscape frame zeroes both offsets; no frame runs after the switch back to
		// portrait, so the landscape layout is what gets asserted.
		Engine.Run (1);
		(Screen.width, Screen.height) = (480, 800);
		Assert.Equal ((0, 0), (Get<RectTransform> ("Static").offsetMax.x, Get<RectTransform> ("BuyB").offsetMin.x));
	}

	[Fact]
	public void TheTutorialRunsOnceOnTheFirstLaunch ()
	{
		Launch ();
		Click ("Play", "Play");
		Assert.StartsWith ("Это маленькое обучение", Text ("TutorText"));
		Assert.False (On ("HomeG"));
		for (int step = 1; step <= 5; step++)
			Click ("TutorB", "StartTutorial", 1);
		Assert.StartsWith ("и основной кнопки покупок", Text ("TutorText"));
		Click ("TutorB", "StartTutorial", 1);
		Assert.StartsWith ("и основной кнопки покупок", Text ("TutorText"));
		Click ("BuyB", "BuyShop");
		for (int step = 7; step <= 12; step++)
			Click ("TutorB", "StartTutorial", 1);
		Assert.StartsWith ("Показатель ходов", Text ("TutorText"));
		Click ("Back", "Start");
		Assert.StartsWith ("Теперь можно зайти в статистику", Text ("TutorText"));
		Click ("Static", "GoStat");
		Assert.True (On ("Stat"));
		Click ("TutorB", "StartTutorial", 1);
		Click ("TutorB", "StartTutorial", 1);
		Assert.StartsWith ("Очки школьника", Text ("TutorTextStat"));
		Click ("Static", "GoStat");
		Assert.Equal ((1, "Теперь ты готов к игре!"), (PlayerPrefs.GetInt ("Tutorial"), Text ("TutorText")));
		Click ("TutorB", "StartTutorial", 1);
		// The last step reloads Play, so its load message appears twice in Output.
		Assert.Equal (2, Output.ToString ().Split ("Scene Play loaded").Length - 1);
		Assert.True (!On ("Tutorial") && On ("HomeG") && Answers ("Work") && Answers ("Exit"));

		// Tutorial is now 1, so the second launch goes straight to the home.
		Launch ();
		Click ("Play", "Play");
		Assert.True (!On ("Tutorial") && Answers ("BuyCompC"));
	}

	[Theory]
	[InlineData ("BuyCompC", "GoTexn", "OutTexn", "BuyTexn")]
	[InlineData ("BuyOutC", "GoOut", "BackOut", "BuyOut")]
	[InlineData ("BuyEatC", "BuyEat", "BackEat", "BuyEat")]
	[InlineData ("Work", "GoWork", "BackWork", "WorkM")]
	public void TheShopsSectionsOpenAndClose (string button, string open, string close, string canvas)
	{
		Play ();
		Click ("BuyB", "BuyShop");
		Assert.True (On ("BuyMain") && On ("Pokaz") && !On ("HomeG"));
		Click (button, open);
		Assert.True (On (canvas) && !On ("BuyMain"));
		Click ("Back", close);
		Assert.True (!On (canvas) && On ("BuyMain"));
		Click ("Back", "BackShop");
		Assert.True (On ("HomeG") && !On ("Pokaz"));
	}

	[Fact]
	public void ComputerPartsAreBoughtAndShownOnTheDesk ()
	{
		Buy buy = Play (2480);
		Click ("BuyB", "BuyShop");
		Click ("BuyCompC", "GoTexn");
		Assert.Equal (Color.green, Get<Text> ("MonCompH").color);
		// The basic system costs 700: 2480 leaves 1780, and its label turns red once bought.
		Click ("SistN", "BuySistN");
		Assert.Equal ((1, 1780, "Куплено"), (PlayerPrefs.GetInt ("Sistem"), buy.Money, Text ("MonCompN")));
		Assert.Equal (Color.red, Get<Text> ("MonCompN").color);
		Click ("MonH", "BuyMonH");
		Click ("KeyN", "BuyKeyN");
		Click ("MouseN", "BuyMouseN");
		Click ("MonN", "BuyMonN");
		// The four clicks since the system cost 780 between them, leaving 1000.
		Assert.Equal (1000, buy.Money);
		Assert.Equal ("Куплено", Text ("MonMonN"));
		Click ("Back", "Start");
		Assert.Equal (("Sistem1", "Monitor2", "Keyboard1", "Mouse1"), (Sprite ("Sistem(Clone)"), Sprite ("Monitor(Clone)"), Sprite ("Keyboard(Clone)"), Sprite ("Mouse(Clone)")));
	}

	[Fact]
	public void HouseholdGoodsAreBoughtOnce ()
	{
		Buy buy = Play (1400);
		for (int good = 0; good <= 3; good++)
			Click ("Good", "OutBuy", good);
		// Clicking good 0 a second time charges nothing, so the four goods cost 1360 of the 1400.
		Click ("Good", "OutBuy", 0);
		Assert.Equal (40, buy.Money);
		Assert.All (new[] { "Book", "Bas", "Clock", "Clot" }, key => Assert.Equal (1, PlayerPrefs.GetInt (key)));
		Assert.Equal (("Куплено", "Куплено"), (Text ("Books"), Text ("Clot")));
	}

	[Fact]
	public void FoodIsCappedAt100AndStillCostsMoneyThere ()
	{
		Buy buy = Play (31, 90);
		// The meal costs 30 and Eat stops at 100. Water then costs the last 1 with Eat still at
		// 100, and the apple, with no money left, changes neither value.
		Click ("Rest", "EatB", 4);
		Assert.Equal ((100, 1), (buy.Eat, buy.Money));
		Click ("Water", "EatB", 0);
		Assert.Equal ((100, 0), (buy.Eat, buy.Money));
		Click ("Apple", "EatB", 1);
		Assert.Equal ((100, 0), (buy.Eat, buy.Money));
	}

	[Fact]
	public void JobsNeedTheirStatusAndItemsAndCostFood ()
	{
		PlayerPrefs.SetInt ("Stat2", 1);
		PlayerPrefs.SetInt ("Monitor", 1);
		PlayerPrefs.SetInt ("Book", 1);
		Buy buy = Play (0, 50);
		Click ("Work", "GoWork");
		Assert.True (Answers ("GiveList") && !Answers ("Hacked") && !Answers ("Kurier") && !Answers ("GameDeveloper") && !Answers ("Factory"));
		Click ("Beg", "WorkGl", 2);
		Assert.InRange (buy.Money, 1, 4);
		Assert.Equal ((45, 0.4f), (buy.Eat, PlayerPrefs.GetFloat ("st1")));
		Click ("GiveList", "WorkGl", 3);
		Assert.Equal ((30, 0.5f), (buy.Eat, PlayerPrefs.GetFloat ("st2")));
		// Hacked is not offered at this status, so the click leaves food and the scene unchanged.
		Click ("Hacked", "WorkGl", 4);
		Assert.Equal ((30, "Play"), (buy.Eat, Engine.Scene));
		// The advanced monitor and system replace the basic boosts: 0.2 + 0.5 + 0.9.
		PlayerPrefs.SetInt ("Monitor", 2);
		PlayerPrefs.SetInt ("Sistem", 2);
		Click ("Work", "GoWork");
		Click ("Beg", "WorkGl", 2);
		Assert.Equal (0.4f + 1.6f, PlayerPrefs.GetFloat ("st1"), 3);
		// The catch job costs 10 food, from 30 to 20, and loads the mini-game scene.
		Click ("Catch", "WorkGl", 1);
		Assert.Equal (("Mini-game_1", 20), (Engine.Scene, PlayerPrefs.GetInt ("Eat")));
	}

	[Fact]
	public void StatsOpenFromHomeOnlyAndStatusClimbsOneRankAtATime ()
	{
		PlayerPrefs.SetFloat ("st1", 150);
		PlayerPrefs.SetInt ("ScrGl", 9);
		Play ();
		Click ("Static", "GoStat");
		Assert.True (On ("Stat") && !On ("HomeG"));
		Assert.Equal (("нет", "9"), (Text ("Company"), Text ("ScoreMin2")));
		// st1 of 150 earns the first rank; the second press changes nothing because 150 is below
		// 200.
		Click ("Up", "StatS", 0);
		Assert.Equal ((1, "умник", "150/200"), (PlayerPrefs.GetInt ("Stat1"), Text ("Status"), Text ("StatusT")));
		Click ("Up", "StatS", 0);
		Assert.Equal (1, PlayerPrefs.GetInt ("Stat1"));
		PlayerPrefs.SetFloat ("st1", 250);
		Click ("Up", "StatS", 0);
		// A promotion on one track resets the other: here st2 becomes 1, and further down a Stat2
		// rise sets Stat1 to 0 and st1 to 1.
		Assert.Equal ((2, 3, "программист"), (PlayerPrefs.GetInt ("Stat1"), PlayerPrefs.GetInt ("Stat"), Text ("Status")));
		Assert.Equal (1, PlayerPrefs.GetFloat ("st2"));
		// st2 at 1 is too low, so Stat2 stays at 0 and Stat1 is untouched.
		Click ("Up", "StatS", 1);
		Assert.Equal ((0, 2), (PlayerPrefs.GetInt ("Stat2"), PlayerPrefs.GetInt ("Stat1")));
		PlayerPrefs.SetFloat ("st2", 60);
		Click ("Up", "StatS", 1);
		Assert.Equal ((1, 0, 1f, "промоутер"), (PlayerPrefs.GetInt ("Stat2"), PlayerPrefs.GetInt ("Stat1"), PlayerPrefs.GetFloat ("st1"), Text ("Status")));
		// Progress past the next rank's bound still promotes, one rank a call.
		PlayerPrefs.SetFloat ("st2", 260);
		Click ("Up", "StatS", 1);
		Assert.Equal (2, PlayerPrefs.GetInt ("Stat2"));
		Click ("Up", "StatS", 1);
		Assert.Equal ((3, "опытный работник"), (PlayerPrefs.GetInt ("Stat2"), Text ("Status")));
		PlayerPrefs.SetFloat ("st1", 250);
		Click ("Up", "StatS", 0);
		Assert.Equal ((1, 0), (PlayerPrefs.GetInt ("Stat1"), PlayerPrefs.GetInt ("Stat2")));
		Click ("Up", "StatS", 0);
		Assert.Equal (2, PlayerPrefs.GetInt ("Stat1"));
		PlayerPrefs.SetFloat ("st2", 160);
		Click ("Up", "StatS", 1);
		Assert.Equal ((0, 1), (PlayerPrefs.GetInt ("Stat1"), PlayerPrefs.GetInt ("Stat2")));

		// From the stats, GoStat returns home; from the shop it does nothing and Static no longer
		// answers.
		Click ("Static", "GoStat");
		Assert.True (!On ("Stat") && On ("HomeG"));
		Click ("BuyB", "BuyShop");
		Click ("Static", "GoStat");
		Assert.True (!On ("Stat") && !Answers ("Static"));
	}

	[Fact]
	public void ACompanyIsFoundedOnceFor10000 ()
	{
		Buy buy = Play (9999);
		Click ("BuyB", "BuyShop");
		Click ("Compani", "Comp");
		Assert.Equal ((9999, 0), (buy.Money, PlayerPrefs.GetInt ("Compan")));
		buy.Money = 12000;
		// 12000 pays the 10000 once; the repeated click charges nothing, leaving 2000.
		Click ("Compani", "Comp");
		Click ("Compani", "Comp");
		Assert.Equal ((2000, 1, "Основана!"), (buy.Money, PlayerPrefs.GetInt ("Compan"), Text ("ComN")));
	}

	[Fact]
	public void TheGameIsOverWhenTheCountdownRunsOut ()
	{
		PlayerPrefs.SetInt ("Sistem", 2);
		Buy buy = Play (0, 0);
		// Eat starts at 0, so the first job takes it to -5 and holds the countdown at 5. The next
		// four jobs drop the countdown to 1, and the sixth to 0, which ends the game.
		Click ("Beg", "WorkGl", 2);
		for (int job = 0; job < 4; job++)
			Click ("Beg", "WorkGl", 2);
		Assert.False (On ("GameO"));
		Click ("Beg", "WorkGl", 2);
		Assert.True (On ("GameO") && !On ("HomeG"));
		// Game over leaves Money at 5, Eat at 10 and Sistem at 0; two frames later the countdown
		// reads 5 again.
		Assert.Equal ((5, 10, 0), (buy.Money, buy.Eat, PlayerPrefs.GetInt ("Sistem")));
		Engine.Run (2);
		Assert.Equal ("5", Text ("DeadS"));
	}

	[Fact]
	public void ExitGoesBackToTheMenu ()
	{
		Play ();
		Click ("Exit", "ExitS");
		Assert.Equal ("Main", Engine.Scene);
	}

	[Fact]
	public void AchievementsAreReportedAsEarned ()
	{
		Launch ();
		Click ("Gp", "GoogP");
		PlayerPrefs.SetInt ("ScrGl1", 100);
		Buy buy = Play (11401, 600);
		for (int job = 0; job < 100; job++)
			Click ("Beg", "WorkGl", 2);
		Click ("Water", "EatB", 0);
		Click ("SistH", "BuySistH");
		Click ("Compani", "Comp");
		// The unlocks must appear in the order in which they were reported.
		Assert.Equal (new[] { "YOUR_ACHIEVEMENT_ID_2", "YOUR_ACHIEVEMENT_ID_1", "YOUR_ACHIEVEMENT_ID_5", "YOUR_ACHIEVEMENT_ID_4", "YOUR_ACHIEVEMENT_ID_6" }, PlayGamesPlatform.Instance.Unlocked);
	}

	[Fact]
	public void ABestQuizScoreOf50EarnsAchievement3WhenTheShopOpens ()
	{
		Launch ();
		Click ("Gp", "GoogP");
		PlayerPrefs.SetInt ("ScrGl", 49);
		Play ();
		Click ("BuyB", "BuyShop");
		Assert.DoesNotContain ("YOUR_ACHIEVEMENT_ID_3", PlayGamesPlatform.Instance.Unlocked);
		PlayerPrefs.SetInt ("ScrGl", 50);
		// The check repeats on later frames while the shop stays open, not only when the shop
		// opens.
		Engine.Run (1);
		Assert.Contains ("YOUR_ACHIEVEMENT_ID_3", PlayGamesPlatform.Instance.Unlocked);
	}

	[Fact]
	public void TheHomeScreenShowsABannerUntilItIsLeft ()
	{
		Play ();
		Assert.Contains ("Ad: banner YOUR_AD_UNIT_ID shown at the Bottom", Output.ToString ());
		// Only the output written after this point is searched for the banner's removal.
		int shown = Output.ToString ().Length;
		Click ("Exit", "ExitS");
		Assert.Contains ("Ad: banner YOUR_AD_UNIT_ID destroyed", Output.ToString ().Substring (shown));
	}

	[Fact]
	public void PartsNeedTheMoneyAndTheRightLevel ()
	{
		PlayerPrefs.SetInt ("Sistem", 1);
		PlayerPrefs.SetInt ("Monitor", 1);
		Buy buy = Play (1399);
		// Neither click buys: level 1 is already owned, and 1399 is too little for the higher
		// system, as the later purchase with 2000 shows.
		Click ("SistN", "BuySistN");
		Click ("SistH", "BuySistH");
		Assert.Equal ((1399, 1), (buy.Money, PlayerPrefs.GetInt ("Sistem")));
		buy.Money = 2000;
		Click ("SistH", "BuySistH");
		Click ("SistN", "BuySistN");
		Click ("MonH", "BuyMonH");
		Click ("MonN", "BuyMonN");
		// The higher system and monitor take all 2000 between them; the basic ones are refused
		// once the higher level is owned.
		Assert.Equal ((0, 2, 2), (buy.Money, PlayerPrefs.GetInt ("Sistem"), PlayerPrefs.GetInt ("Monitor")));
	}

	[Fact]
	public void AtZeroFoodAJobCostsFoodAndTheCountdownHolds ()
	{
		PlayerPrefs.SetInt ("Tutorial", 1);
		Launch ();
		PlayerPrefs.SetInt ("Dead", 3);
		Click ("Play", "Play");
		Click ("Beg", "WorkGl", 2);
		// Food starts at 0, so the first job drives Eat to -5 with the countdown held at 3; the
		// second job leaves Eat at -5 and lowers the countdown to 2.
		Assert.Equal ((-5, "3"), (PlayerPrefs.GetInt ("Eat"), Text ("DeadS")));
		Click ("Beg", "WorkGl", 2);
		Assert.Equal ((-5, "2"), (PlayerPrefs.GetInt ("Eat"), Text ("DeadS")));
	}
}
