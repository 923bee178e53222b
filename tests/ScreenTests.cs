/*
 * Checks both screens by seeding the static engine state, building and running a screen through
 * Scene, then asserting on its fields, GUI.boxes, PlayerPrefs and Application. Every test goes
 * through Play, which resets each piece of shared state it touches first, since a pref, key, tap
 * or loaded level left over from an earlier run would otherwise leak into the next.
 */
using UnityEngine;
using Xunit;

// One class: the stand-in's state is static, as Unity's is, so these tests run one at a time.
public class ScreenTests {
	// Seeds the prefs, screen, keys and tap, then wires and runs the screen as the example does.
	static T Play<T> (int width = 800, float bt = 0, float lt = 0, int pi = 0, int frames = 1, (float, float)? tap = null, bool escape = false) where T : MonoBehaviour {
		// Cleared first so a pi saved by an earlier tap does not survive into this run.
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetFloat ("bt", bt);
		PlayerPrefs.SetFloat ("lt", lt);
		// A pi of 0 is left unset; GetInt reads a missing key as 0, so the screen sees the same
		// value.
		if (pi != 0) PlayerPrefs.SetInt ("pi", pi);
		(Screen.width, Screen.height) = (width, 480);
		Input.held.Clear ();
		if (escape) Input.held.Add (KeyCode.Escape);
		// Reset so that tests expecting no level or URL see only this run's calls.
		Application.loadedLevelName = Application.openedURL = null;
		var script = (T)Scene.Build (typeof (T).Name);
		Scene.Run (script, frames, tap);
		return script;
	}

	[Fact]
	public void AdEnumsMapByOrderAndMonthPlusOneIsTheCalendarMonth () {
		Assert.Equal ((4, 2), ((int)AdSize.SMART_BANNER, (int)AdVerticalPosition.BOTTOM));
		Assert.Equal ((1, 12), ((int)AdMonth.JANUARY + 1, (int)AdMonth.DECEMBER + 1));
	}

	/// <summary>
	/// On the 480-wide screen the sizes are 30, 15 and 25; at 1280 they are 50, 35 and 45.
	/// </summary>
	[Theory, InlineData (480, 30, 15, 25), InlineData (1280, 50, 35, 45)]
	public void ChoosingSizesTheLabelsForTheWidth (int width, int title, int need, int youhave) {
		var c = Play<choosingscript> (width);
		Assert.Equal ((title, need, need, youhave), (c.textoverlay.fontSize, c.need1.fontSize, c.need2.fontSize, c.youhave.fontSize));
	}

	[Fact]
	public void ChoosingShowsWhatTheBestTimeLeavesLocked () {
		var c = Play<choosingscript> (bt: 49);
		Assert.Equal (2, GUI.boxes.Count);
		Assert.Equal (("You Have: 49 Seconds", "50 Seconds", "100 Seconds"), (c.youhave.text, c.need1.text, c.need2.text));
		c = Play<choosingscript> (bt: 50);
		// Once the 50-second threshold is met, the one box left starts at 800 / 1.5 ≈ 533.3 on the
		// default 800-wide screen.
		Assert.Equal (800 / 1.5f, Assert.Single (GUI.boxes).x);
		Assert.Equal (("You Have: 50 Seconds", "", "100 Seconds"), (c.youhave.text, c.need1.text, c.need2.text));
		c = Play<choosingscript> (bt: 100);
		Assert.Empty (GUI.boxes);
		Assert.Equal (("", "", ""), (c.youhave.text, c.need1.text, c.need2.text));
	}

	[Fact]
	public void ChoosingTapSavesAnUnlockedCharacterAndLoadsStart () {
		// Taps at y 200 and x 200, 350 and 600 save pi 1, 3 and 2, so pi does not rise with x;
		// each needs bt to reach its threshold.
		foreach (var (x, bt, pi) in new[] { (200f, 0f, 1), (350f, 50f, 3), (600f, 100f, 2) }) {
			Play<choosingscript> (bt: bt, tap: (x, 200));
			Assert.Equal ((pi, "start"), (PlayerPrefs.GetInt ("pi"), Application.loadedLevelName));
		}
		// One second short of each threshold, the tap saves nothing and loads no level.
		foreach (var (x, bt) in new[] { (350f, 49f), (600f, 99f) }) {
			Play<choosingscript> (bt: bt, tap: (x, 200));
			Assert.Equal ((0, null), (PlayerPrefs.GetInt ("pi"), Application.loadedLevelName));
		}
	}

	[Fact]
	public void ChoosingEscapeLoadsStart () {
		Play<choosingscript> (escape: true);
		Assert.Equal ("start", Application.loadedLevelName);
	}

	[Fact]
	public void GameOverShowsTheTimesSizedForTheWidth () {
		var g = Play<gameover> (1280, bt: 120, lt: 12.5f);
		// The expected text holds a literal CRLF between the two lines.
		Assert.Equal ("You Lasted: 12.5 Seconds\r\nYour Best: 120 Seconds", g.result.text);
		Assert.Equal ((52, 68, 68), (g.result.fontSize, g.texted.fontSize, g.texted1.fontSize));
	}

	[Fact]
	public void GameOverShowsTheSavedCharacterAndPlaysItsSound () {
		// A pi of 4 shows no character and plays no sound.
		foreach (var pi in new[] { 1, 2, 3, 4 }) {
			var g = Play<gameover> (pi: pi);
			Assert.Equal ((pi == 1, pi == 2, pi == 3), (g.ch1.activeSelf, g.ch2.activeSelf, g.ch3.activeSelf));
			Assert.Equal ((pi == 1, pi == 2, pi == 3), (g.audiocat.isPlaying, g.audioutka.isPlaying, g.audiodog.isPlaying));
		}
	}

	[Fact]
	public void GameOverRetryLabelFadesToBlackAndBack () {
		// At 1/60 s per frame: 1 frame stays white, 30 frames is about 0.25, 45 frames reaches
		// black and 60 frames is rising again.
		Assert.Equal (1, Play<gameover> ().texted1.normal.textColor.r);
		Assert.InRange (Play<gameover> (frames: 30).texted1.normal.textColor.r, 0.2f, 0.3f);
		Assert.Equal (0, Play<gameover> (frames: 45).texted1.normal.textColor.r);
		Assert.InRange (Play<gameover> (frames: 60).texted1.normal.textColor.r, 0.1f, 0.4f);
	}

	[Fact]
	public void GameOverRetryLoadsTheCharactersLevelAndMenuAndEscapeLoadStart () {
		foreach (var pi in new[] { 1, 2, 3 }) {
			Play<gameover> (pi: pi, tap: (600, 350));
			Assert.Equal ("GameCh_" + pi, Application.loadedLevelName);
		}
		// A retry with pi 4 loads no level.
		Play<gameover> (pi: 4, tap: (600, 350));
		Assert.Null (Application.loadedLevelName);
		Play<gameover> (tap: (200, 350));
		Assert.Equal ("start", Application.loadedLevelName);
		Play<gameover> (escape: true);
		Assert.Equal ("start", Application.loadedLevelName);
	}

	[Fact]
	public void GameOverStoreButtonsOpenTheirUrls () {
		Play<gameover> (tap: (50, 150));
		Assert.Equal ("https://play.google.com/store/apps/developer?id=ExampleStudio", Application.openedURL);
		Play<gameover> (tap: (700, 150));
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.examplestudio.cat", Application.openedURL);
	}
}
