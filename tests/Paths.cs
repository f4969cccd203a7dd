using System.IO;

static class Paths {
	// The project's folder: the one that holds Game.csproj, above the test's build output.
	public static readonly string Root = Find(Directory.GetCurrentDirectory());

	static string Find(string dir) {
		// Climbs one folder at a time until a folder holds Game.csproj.
		return File.Exists(Path.Combine(dir, "Game.csproj")) ? dir : Find(Path.GetDirectoryName(dir));
	}
}
