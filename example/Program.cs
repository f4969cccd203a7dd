using System;
using UnityEngine;

// Starts the game at its loading scene and reads typed commands until "quit" or the end of the input.
public static class Program {
	public static void Main() {
		Start();
		Console.WriteLine("Game started. Type 'help' for the commands.");
		string line;
		while ((line = Console.ReadLine()) != null && Commands.Execute(line)) { }
		PlayerPrefs.Save();
	}

	public static void Start() {
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Step(Engine.FrameTime);
	}
}
