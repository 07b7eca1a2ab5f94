// The start: plays the host's part. It loads scene "Main", runs a frame, then reads commands from
// standard input, one a line, and runs a frame after each (README.md lists them). The save
// (PlayerPrefs) is read from the file named by the first argument, playerprefs.txt by default,
// and written back when the input ends or the game quits.
using System;
using UnityEngine;

PlayerPrefs.Load (args.Length > 0 ? args[0] : "playerprefs.txt");
Engine.Load ("Main");
Engine.Run (1);
for (string line; !Engine.Quit && (line = Console.ReadLine ()) != null;) {
	string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	int frames = 1;
	try {
		switch (w[0]) {
		case "click":
			Engine.Click (w[1], w[2], w.Length > 3 ? int.Parse (w[3]) : null);
			break;
		case "frames":
			frames = int.Parse (w[1]);
			break;
		case "show":
			Engine.Show ();
			break;
		case "touch":
			Engine.Touch (float.Parse (w[1]), float.Parse (w[2]));
			break;
		case "release":
			Engine.Release ();
			break;
		default:
			throw new FormatException ();
		}
	} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
		Console.WriteLine ("Commands: click BUTTON HANDLER [ARG] | frames N | show | touch X Y | release");
		continue;
	}
	Engine.Run (frames);
}
PlayerPrefs.Save ();
