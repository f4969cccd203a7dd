/*
 * Runs 20.5 s of game time and checks that the demo components' log lines appear in this order.
 */
using System.Linq;
using Xunit;

public class LoadingTests : GameTest {
	[Fact]
	public void DemoComponentsLogWhatTheyCompute() {
		Play("wait 20.5");

		string[] lines = Log.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
		int at = -1;
		foreach (string expected in new[] { "Awake Called!", "Start Called!", "Sum : 20", "Mul : 100", "Mat Called", "Sum : 8", "Mul : 15", "Sub : 2",
			"Resolution set to 0.8 of the screen, full screen", "Called After 20 Seconds" }) {
			// Each search starts past the last match, so a line found earlier can't count; a
			// missing line gives -1, which fails found > at.
			int found = System.Array.IndexOf(lines, expected, at + 1);
			Assert.True(found > at, expected + " is not logged in its turn");
			at = found;
		}
	}
}
