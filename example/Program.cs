// The host: stands in for the Unity player. It builds the game's scene, then reads one command a line
// from standard input and runs a frame after each; see README.md for the commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Floats parse and print with a dot whatever the machine's locale, so "wait 0.5" and Show's
// volumes read the same everywhere.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
string[] numbers = args.Where(arg => arg.All(char.IsDigit)).ToArray();
int prefsAt = Array.IndexOf(args, "--prefs");
// The path after --prefs, else playerprefs.txt, is loaded before the scene is built, so the
// scripts start from the saved values.
PlayerPrefs.Open(prefsAt >= 0 && prefsAt + 1 < args.Length ? args[prefsAt + 1] : "playerprefs.txt");
// Exactly two all-digit arguments give width then height, as in "1024 768"; any other count falls
// back to 640 by 960.
Scene scene = new Scene(numbers.Length == 2 ? int.Parse(numbers[0]) : 640, numbers.Length == 2 ? int.Parse(numbers[1]) : 960);
string line;
while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Blank and # lines also skip the frame at the end of the loop.
	if (words.Length == 0 || words[0].StartsWith("#")) continue;
	string name = words.Length > 1 ? words[1] : "";
	KeyCode key;
	float seconds;
	if (words[0] == "click") {
		scene.Click(name);
	} else if (words[0] == "key" && Enum.TryParse(name, out key)) {
		scene.Key(key);
	} else if (words[0] == "touch" && name != "") {
		scene.Touch(name);
	} else if (words[0] == "door" && Scene.Pieces.Take(3).Contains(name)) {
		scene.Door(name);
	} else if (words[0] == "angel") {
		scene.Angel();
	} else if ((words[0] == "open" || words[0] == "close") && (name == "Book" || Scene.Dialogues.Contains(name))) {
		scene.Open(name, words[0] == "open");
	} else if (words[0] == "drag" && words.Length == 3 && words.Skip(1).All(word => float.TryParse(word, out seconds))) {
		scene.Drag(float.Parse(words[1]), float.Parse(words[2]));
	} else if (words[0] == "wait" && float.TryParse(name, out seconds)) {
		scene.Wait(seconds);
	} else if (words[0] == "show") {
		foreach (string shown in scene.Show()) Console.WriteLine(shown);
	} else {
		Console.WriteLine("unknown command: " + line.Trim());
	}
	// Every other line, show and unknown commands included, runs one frame after it.
	scene.Frame();
}
