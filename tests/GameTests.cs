/*
 * Each case reloads level 0, runs a script of semicolon-separated commands through Game.Play, and
 * matches the last report against a regex.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	[Theory]
	[InlineData ("1*50", "^x 10 .*right.* 8.7 (?!.*Canvas01)")]
	[InlineData ("-1*50", "^x -10 .*left.* camera 0 ")]
	[InlineData ("0 Space;0*130;0 Space;0*60", " y 7.2 ")]
	[InlineData ("hit Skull;hit Skull", @"skulls 2 .*\| 2 \| Main Camera$")]
	[InlineData ("1;hit Skull;hit dead", @"^x 0 .*\|  \| Main")]
	[InlineData ("hit Finish", "Canvas01")]
	[InlineData ("hit Skull*7;hit dooren", "door shut")]
	[InlineData ("hit Skull*8;hit dooren", "door plays")]
	[InlineData ("land Platform", "on Platform")]
	[InlineData ("land Platform;leave Platform", "on - ")]
	[InlineData ("0 Escape;0;1", "^x 0 .*PauseCanvas")]
	[InlineData ("0 Escape;0;click Resume;0;1", "^x 0.2")]
	[InlineData ("hit Skull;click Quit", "skulls 0")]
	[InlineData ("0*8", @"\| H \|")]
	[InlineData ("0*8;0 Return", @"shut \| Pause \|")]
	public void Plays (string lines, string seen) {
		// Time.timeScale is static and outlives a case, so it is set back to 1 before loading.
		Time.timeScale = 1;
		Application.LoadLevel (0);
		string last = null;
		foreach (var line in lines.Split (';')) {
			// Appending "*1" gives every command a count: "0 Space" runs once, and "0*130" splits
			// into 0, 130, 1 and runs 130 times.
			var w = (line + "*1").Split ('*');
			for (int n = int.Parse (w[1]); n > 0; n--) last = Game.Play (w[0]);
		}
		Assert.Matches (seen, last);
	}
}
