// The Unity player's part: starts at scene 0 or at the scene named on the command line, runs the
// frames, reads the player's input from standard input, one command a line, and prints what the
// engine stand-in reports.
using System;
using System.Globalization;
using UnityEngine;

public static class Player {
	public const float Frame = 0.02f;
	static int shown;

	static void Main (string[] args) {
		if (!Load(args.Length > 0 ? args[0] : "0")) return;
		string line;
		while ((line = Console.ReadLine()) != null && Do(line.Trim())) { }
	}

	/// <summary>Builds the scene and runs its first frame; false for a scene that holds no script, which ends the run.</summary>
	public static bool Load (string scene) {
		if (!Scenes.All.TryGetValue(scene, out Action build)) {
			Console.WriteLine("scene " + scene + " holds no script: the end");
			return false;
		}
		Console.WriteLine("== scene " + scene);
		Engine.Load(build);
		return Step();
	}

	/// <summary>One frame, then the level that the scripts asked for, if any.</summary>
	public static bool Step () {
		Engine.Step(Frame);
		while (shown < Engine.Log.Count) Console.WriteLine(Engine.Log[shown++]);
		return Engine.Level == null || Load(Engine.Level);
	}

	public static bool Wait (float seconds) {
		for (int i = 0; i < Math.Round(seconds / Frame); i++)
			if (!Step()) return false;
		return true;
	}

	/// <summary>wait SECONDS, click NAME, over NAME, exit NAME, key KEYCODE or button LABEL.</summary>
	public static bool Do (string command) {
		string[] words = command.Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		GameObject target = GameObject.Find(arg);
		switch (words[0]) {
		case "wait":
			return Wait(float.Parse(arg, CultureInfo.InvariantCulture));
		case "key":
			Engine.Key = Enum.Parse<KeyCode>(arg);
			break;
		case "button":
			Engine.Button = arg;
			break;
		case "click":
		case "over":
		case "exit":
			if (!target) {
				Console.WriteLine("no object " + arg);
				return true;
			}
			if (words[0] == "click") {
				target.SendMessage("OnMouseDown");
				target.SendMessage("OnMouseUp");
			} else {
				target.SendMessage(words[0] == "over" ? "OnMouseOver" : "OnMouseExit");
				Console.WriteLine(arg + " colour " + target.renderer.material.color);
			}
			break;
		default:
			Console.WriteLine("commands: wait SECONDS, click NAME, over NAME, exit NAME, key KEYCODE, button LABEL");
			return true;
		}
		return Step();
	}
}
