// Stand-in for the Unity scene files, which are not in the project and are not written: what each
// scene holds, named as the scripts in src/ look it up, with the scripts on it and their inspector
// fields. UI components are given to an object when a script first asks for them. The art is
// blank placeholder sprites.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Build (string scene)
	{
		switch (scene) {
		case "Main":
			new GameObject ("Menu").AddComponent<Main> ();
			Objects ("Gp");
			break;
		case "Play":
			Play ();
			break;
		case "Mini-game_1":
			MiniGame1 ();
			break;
		case "Mini-game_3":
			new GameObject ("Quiz").AddComponent<Mini_game_3> ();
			Objects ("Game EndGame StartM Pr TextA TextB TextC Scr Timer ScrLoc ScrGl Money");
			break;
		case "Mini-game_4":
			Mini_game_4 game = new GameObject ("Match").AddComponent<Mini_game_4> ();
			game.MP = new[] { Prefab ("M1P", "Untagged"), Prefab ("M2P", "Untagged") };
			foreach (GameObject prefab in game.MP)
				prefab.AddComponent<Collider> ();
			game.M = Sprites ("Picture", 6);
			game.cam = Camera ();
			Objects ("Start Game End Scr Score Timer ScrL ScrG Money");
			break;
		// An unknown scene leaves the scene empty here, since Engine.Load has already dropped the
		// old objects. Unity instead logs an error for a scene it cannot load and keeps the
		// current one.
		default:
			Console.WriteLine ($"Scene {scene} does not exist");
			break;
		}
	}

	static void Play ()
	{
		Buy buy = new GameObject ("BuyB").AddComponent<Buy> ();
		buy.Blur = new GameObject ("Blur");
		buy.TutorClick = new GameObject ("TutorClick");
		SaveLoad home = new GameObject ("Home").AddComponent<SaveLoad> ();
		home.MonPref = Prefab ("Monitor", "Monitor");
		home.MonSp = Sprites ("Monitor", 3);
		home.KeyPref = Prefab ("Keyboard", "Keyboard");
		home.KeySp = Sprites ("Keyboard", 2);
		home.MousePref = Prefab ("Mouse", "Mouse");
		home.MouseSp = Sprites ("Mouse", 2);
		home.CheirPref = Prefab ("Cheir", "Cheir");
		home.CheirSp = Sprites ("Cheir", 1);
		home.SistemPref = Prefab ("Sistem", "Sistem");
		home.SistemSp = Sprites ("Sistem", 3);
		new GameObject ("BackM") { tag = "BackM" };
		Canvases ("HomeG Tutorial Pokaz BuyMain BuyTexn Stat", "WorkM BuyEat BuyOut GameO");
		Objects ("EatScM DollarsM Stop! DeadS ComN Static Dollars EatSc Exit TutorB TextTutB TutorText TutorTextStat"
			+ " BuyCompC BuyOutC BuyEatC Work Compani EatImg DollarImage ContentT ScrollViewT"
			+ " MonCompN MonCompH MonKeyN MonMouseN MonMonN MonMonH Books Bass Clocks Clot WaterS AppleS SandwichS PizzaS RestS"
			+ " GiveList Hacked Kurier GameDeveloper Factory Company ScoreMin1 ScoreMin2 ScoreMin3"
			+ " Status StatNext1 StatNext2 StatusT StatusT1");
	}

	static void MiniGame1 ()
	{
		Mini_game_1 game = new GameObject ("Canvas").AddComponent<Mini_game_1> ();
		game.Money = "Money Rubish1 Rubish2 Rock Eat1 Eat2".Split (' ').Select (name => {
			GameObject falling = Prefab (name, "MiniMoney");
			falling.AddComponent<Rigidbody> ();
			falling.AddComponent<Collider> ();
			return falling;
		}).ToArray ();
		game.cam = Camera ();
		GameObject pack = new GameObject ("PackObj");
		pack.AddComponent<MiniGame1_PackObj> ();
		pack.AddComponent<Collider> ().isTrigger = true;
		GameObject player = new GameObject ("Player");
		player.AddComponent<Collider> ();
		player.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "Player" };
		player.transform.position = new Vector3 (0, -4, 70);
		player.transform.localScale = new Vector3 (2, 1, 1);
		Objects ("Pause GmOv OutB Start PackScore Score Timer ScoreR MnS");
	}

	/// <summary>Canvases that are on, then those that start hidden.</summary>
	static void Canvases (string on, string hidden)
	{
		foreach (string name in (on + " " + hidden).Split (' '))
			new GameObject (name).AddComponent<Canvas> ().enabled = on.Split (' ').Contains (name);
	}

	static void Objects (string names)
	{
		foreach (string name in names.Split (' '))
			new GameObject (name);
	}

	/// <summary>A prefab with a blank placeholder sprite, never found by name.</summary>
	static GameObject Prefab (string name, string tag)
	{
		GameObject prefab = new GameObject (name, false) { tag = tag };
		prefab.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = name };
		return prefab;
	}

	static Sprite[] Sprites (string name, int count) =>
		Enumerable.Range (0, count).Select (i => new Sprite { name = name + i }).ToArray ();

	static Camera Camera ()
	{
		Camera cam = new GameObject ("Main Camera").AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);
		return cam;
	}
}
