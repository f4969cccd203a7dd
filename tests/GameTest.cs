using System;
using System.IO;
using System.Linq;
using AISX;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the engine afresh with its own PlayerPrefs folder, reads what the game logs, and
// fails if a script threw. No ads portal answers unless a test starts one.
public abstract class GameTest : IDisposable {
	/// <summary>
	/// A new folder per test, so saved values don't carry between tests.
	/// </summary>
	protected readonly string prefsFolder = Path.Combine(Path.GetTempPath(), "ridergame-" + Guid.NewGuid().ToString("N"));
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest() {
		Environment.SetEnvironmentVariable(PRIDALINHttpClient.PortalSetting, "http://127.0.0.1:9");
		Engine.Reset();
		PlayerPrefs.UseFolder(prefsFolder);
		Console.SetOut(log);
	}

	protected string Log { get { return log.ToString(); } }

	// Starts the game as the example does, and types the commands.
	protected void Play(params string[] commands) {
		// Starts the game once; later calls type commands into the game already running.
		if (Application.loadedLevelName == null)
			Program.Start();
		foreach (string command in commands)
			Commands.Execute(command);
	}

	protected static GameObject Find(string name) {
		// Prefers an active object when names repeat, and throws if none has the name.
		return Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).First();
	}

	protected static T Get<T>(string name) { return Find(name).GetComponent<T>(); }

	protected static bool Active(string name) { return Find(name).activeInHierarchy; }

	protected static string Text(string name) { return Get<TextMesh>(name).text; }

	protected static int Pref(string key) {
		int value;
		Assert.True(PlayerPrefsX.GetInt(key, out value), key + " is not saved");
		return value;
	}

	public virtual void Dispose() {
		Console.SetOut(console);
		Directory.Delete(prefsFolder, true);
		// Checked last, so the console and the folder are restored even when a script threw.
		Assert.Empty(Engine.Errors);
	}
}
