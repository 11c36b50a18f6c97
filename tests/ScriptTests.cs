/*
 * xUnit checks that drive scenes through Program.Load and Program.Frame with chosen frame times
 * and keys, then read the handles Program keeps (pressSpace, splash, player, scene) to assert what
 * the scripts did. Each test starts by loading its scene through the local helper, because all of
 * this state is static and shared across tests.
 */
using UnityEngine;
using Xunit;

public class ScriptTests {

	/// <summary>
	/// Clears held keys and the quit flag so that keys or an Escape left over from an earlier test
	/// cannot carry into this one.
	/// </summary>
	static void Load (string scene) {
		Input.held = new KeyCode [0];
		Application.quit = false;
		Program.Load (scene);
	}

	[Fact]
	public void PressSpaceIsShownOneSecondAndHiddenHalfASecond () {
		Load ("menu");
		// Worked times: at 0.75 s the text is shown, at 1.0 s and 1.25 s it is hidden, and at 1.5
		// s it is shown again.
		Program.Frame (0.75f);
		Assert.True (Program.pressSpace.enabled);
		Program.Frame (0.25f);
		Assert.False (Program.pressSpace.enabled);
		Program.Frame (0.25f);
		Assert.False (Program.pressSpace.enabled);
		Program.Frame (0.25f);
		Assert.True (Program.pressSpace.enabled);
	}

	[Fact]
	public void SpaceLoadsGameOrIntro () {
		Program.playIntro = false;
		Load ("menu");
		// Space counts as newly pressed on this first frame, because the helper emptied Input.held
		// and Frame copies that into Input.before.
		Program.Frame (0.1f, KeyCode.Space);
		Assert.Equal ("game", Program.scene);
		Program.playIntro = true;
		Load ("menu");
		Program.Frame (0.1f, KeyCode.Space);
		Assert.Equal ("intro", Program.scene);
	}

	[Fact]
	public void IntroFadesEachImageInTurnThenLoadsGame () {
		Load ("intro");
		Assert.Equal (0, Program.splash [0].color.a);
		// Expected alphas after each 0.5 s frame: the first image reaches 1 at 1 s, holds to 3 s
		// and is 0 by 4 s; the second is 1 only from 4.5 s to 5.5 s.
		float[] first = { 0.5f, 1, 1, 1, 1, 1, 0.5f, 0, 0, 0, 0, 0 };
		float[] second = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0 };
		for (int frame = 0; frame < first.Length; frame++) {
			Program.Frame (0.5f);
			Assert.Equal (first [frame], Program.splash [0].color.a);
			Assert.Equal (second [frame], Program.splash [1].color.a);
		}
		Assert.Equal ("intro", Program.scene);
		// The scene changes only on the frame after the table ends, at 6.5 s.
		Program.Frame (0.5f);
		Assert.Equal ("game", Program.scene);
	}

	[Fact]
	public void ArrowsMoveThePlayerUntilABound () {
		Load ("game");
		// Five seconds of Right moves x from 0 to 1 and five of Up moves z from -9.2 to -8.2, so
		// the speed is 0.2 per second; 50 more seconds give x = 11, and one further second leaves
		// it there.
		Program.Frame (5, KeyCode.RightArrow);
		Program.Frame (5, KeyCode.UpArrow);
		Assert.Equal (1, Program.player.transform.position.x, 2);
		Assert.Equal (-8.2, Program.player.transform.position.z, 2);
		Program.Frame (50, KeyCode.RightArrow);
		Program.Frame (1, KeyCode.RightArrow);
		Assert.Equal (11, Program.player.transform.position.x, 2);
	}

	[Fact]
	public void PunchShowsTheArmHalfASecondAndWinsOnlyAtTheOpponent () {
		Load ("game");
		Program.Frame (0.25f, KeyCode.Space);
		Program.Frame (0.125f);
		Assert.True (Program.player.punchArm.renderer.enabled);
		Program.Frame (0.125f, KeyCode.Space);
		Assert.False (Program.player.punchArm.renderer.enabled);
		Assert.False (Program.player.win.enabled);
		// At 0.2 per second, 28.75 s of Left moves x by -5.75 to reach the opponent; after the
		// win, a second of Right leaves x unchanged.
		Program.Frame (28.75f, KeyCode.LeftArrow);
		Program.Frame (0.1f, KeyCode.Space);
		Assert.True (Program.player.win.enabled);
		Program.Frame (1, KeyCode.RightArrow);
		Assert.Equal (-5.75, Program.player.transform.position.x, 2);
	}

	[Fact]
	public void EscapeQuits () {
		// Load resets the quit flag between the two scenes.
		foreach (string scene in new [] { "menu", "game" }) {
			Load (scene);
			Program.Frame (0.1f);
			Assert.False (Application.quit);
			Program.Frame (0.1f, KeyCode.Escape);
			Assert.True (Application.quit);
		}
	}
}
