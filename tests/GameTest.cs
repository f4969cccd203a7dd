using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the engine afresh with its own PlayerPrefs folder, and reads what the game logs.
public abstract class GameTest : IDisposable {
	protected readonly string prefsFolder = Path.Combine(Path.GetTempPath(), "ridergame-" + Guid.NewGuid().ToString("N"));
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest() {
		Engine.Reset();
		PlayerPrefs.UseFolder(prefsFolder);
		Console.SetOut(log);
	}

	protected string Log { get { return log.ToString(); } }

	public virtual void Dispose() {
		Console.SetOut(console);
		Directory.Delete(prefsFolder, true);
	}
}
