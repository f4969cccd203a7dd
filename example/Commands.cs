/*
 * Turns each typed line into simulated input for the game. The pointer is placed on a named object
 * with a collider and its button is pressed or released, and keys go down and up. Each input step
 * is followed by one frame of Engine time, so scripts see it on a frame of its own. "wait"
 * advances game time, "show" prints object state, and an unknown verb prints the help line.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The host's input and screen: typed commands move the pointer and press its button, press keys,
// let game time pass and show the objects. Everything the game logs is printed as it comes.
public static class Commands {
	const string Help = "Commands: click NAME, down NAME, up NAME, hover NAME, key KEY, keydown KEY, keyup KEY, wait SECONDS, show, show NAME, quit";

	// Runs one typed command; false once the command is quit.
	public static bool Execute(string line) {
		// Splits into at most two parts, so a name with spaces stays whole: "click Main Camera"
		// gives ["click", "Main Camera"].
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		// Only the verb is lower-cased; the argument keeps its case because object names are
		// matched exactly.
		string verb = words[0].ToLowerInvariant(), argument = words.Length > 1 ? words[1].Trim() : "";
		float seconds;
		KeyCode key;
		switch (verb) {
			case "quit":
				return false;
			case "wait":
				// Parsing with the invariant culture makes "0.5" read the same under any system
				// locale.
				if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
					Engine.Step(seconds);
				else
					Console.WriteLine("wait SECONDS");
				break;
			case "show":
				if (argument == "")
					ShowTexts();
				else
					Show(argument);
				break;
			case "click":
			case "down":
			case "up":
			case "hover":
				if (!Point(argument))
					break;
				// A click runs press, frame, release, frame, which is two frames. "down" gives
				// press and two frames, "up" gives release and one frame, and "hover" only moves
				// the pointer and runs one frame.
				if (verb == "click" || verb == "down") {
					Input.PressMouse();
					Frame();
				}
				if (verb == "click" || verb == "up")
					Input.ReleaseMouse();
				Frame();
				break;
			case "key":
			case "keydown":
			case "keyup":
				// Key names are matched without regard to case; KeyCode.None is refused, and the
				// printed list leaves out the first enum name.
				if (!Enum.TryParse(argument, true, out key) || key == KeyCode.None) {
					Console.WriteLine("Keys: " + string.Join(", ", Enum.GetNames(typeof(KeyCode)).Skip(1)));
					break;
				}
				// "key" presses and releases with a frame after each, while "keydown" and "keyup"
				// do one half each.
				if (verb != "keyup") {
					Input.PressKey(key);
					Frame();
				}
				if (verb != "keydown") {
					Input.ReleaseKey(key);
					Frame();
				}
				break;
			default:
				Console.WriteLine(Help);
				break;
		}
		return true;
	}

	static void Frame() { Engine.Step(Engine.FrameTime); }

	// Puts the pointer on the named object, if it is there to be pointed at.
	static bool Point(string name) {
		// Only an active object with an enabled collider can be pointed at; among same-named
		// objects, the first in Engine.Objects wins.
		GameObject go = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.GetComponent<Collider>() != null && o.GetComponent<Collider>().enabled);
		if (go == null) {
			Console.WriteLine("Nothing to point at named '" + name + "'");
			return false;
		}
		Input.pointer = go.GetComponent<Collider>();
		return true;
	}

	static void ShowTexts() {
		foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
			if (go.GetComponent<TextMesh>() != null && go.GetComponent<TextMesh>().text != "")
				Console.WriteLine(go.name + ": " + go.GetComponent<TextMesh>().text);
	}

	static void Show(string name) {
		// Prefers an active object when several share the name; OrderBy is stable, so ties keep
		// Engine.Objects order.
		GameObject go = Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
		if (go == null) {
			Console.WriteLine("No object named '" + name + "'");
			return;
		}
		string line = name + ": active=" + go.activeInHierarchy + " position=" + go.transform.position + " scale=" + go.transform.localScale;
		TextMesh text = go.GetComponent<TextMesh>();
		Renderer renderer = go.GetComponent<Renderer>();
		AudioSource audio = go.GetComponent<AudioSource>();
		Animator animator = go.GetComponent<Animator>();
		if (text != null)
			line += " text=\"" + text.text + "\"";
		if (renderer != null && renderer.material != null)
			line += " material=" + renderer.material.name + (renderer.material.mainTexture != null ? " texture=" + renderer.material.mainTexture.name : "");
		if (audio != null && audio.clip != null)
			line += " clip=" + audio.clip.name;
		if (animator != null && animator.state != null)
			line += " animation=" + animator.state;
		Console.WriteLine(line);
	}
}
