/*
 * Drives the game through Program.Tap, the same path the console commands take, and reads results
 * back by finding objects by name, so a hidden object counts as not shown. xUnit makes a new
 * instance for each test, so the constructor gives every test a freshly built scene. State that
 * BuildScene leaves alone, such as the stored hint count and the login flag, is set by the tests
 * that depend on it.
 */
using System;
using System.IO;
using Facebook.Unity;
using UnityEngine;
using Xunit;

// One class, so that the tests never run side by side over the scripts' static state.
public class GameTests {
	public GameTests() {
		Program.BuildScene();
	}

	static void Taps(params string[] names) {
		foreach (string name in names)
			Program.Tap(name);
	}

	static string Pattern() {
		return GameObject.Find("groupPattern").GetComponent<PatternGroupScr>().GetCurrentPattern();
	}

	static string Text(string name) {
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	static bool Shown(string name) {
		return GameObject.Find(name) != null;
	}

	[Fact]
	public void MovingSticksChangesThePatternAndASolvedLevelStartsTheNext() {
		Taps("buttonPlay", "stick0", "stick0");
		Assert.Equal(0.1f, GameObject.Find("stick0").GetComponent<SpriteRenderer>().color.a);
		Taps("stick1");
		Assert.Equal("0111111", Pattern());
		// After stick1 the pattern is 0111111. Two sticks differ from 1011111, which is the
		// level's limit, yet the pattern is not 1111011, so panelError opens and closeError comes
		// first here.
		Taps("closeError", "stick1", "stick0");
		Assert.Equal("1011111", Pattern());
		Assert.False(Shown("panelError"));
		// Moving stick4 to stick1 gives 1111011, the answer, so the second level, 1101101, is
		// loaded.
		Taps("stick4", "stick1");
		Assert.Equal("1101101", Pattern());
	}

	[Fact]
	public void AMovePastWhatThePuzzleAllowsIsRefusedWithABlinkingMessage() {
		Taps("buttonPlay", "stick4", "stick1", "stick0", "stick5");
		// The first level is solved, and 0101111 already spends the second level's two changes.
		// Moving stick1 to stick2 would make four, so the move is refused.
		Taps("stick1", "stick2");
		Assert.Equal("0101111", Pattern());
		Assert.Null(StickScr.SelectedStick);
		Assert.NotEmpty(Text("textError"));
		MonoBehaviour.PassTime(2);
		Assert.Empty(Text("textError"));
	}

	[Fact]
	public void AWrongAnswerWithEveryMoveUsedShowsPanelError() {
		Taps("buttonPlay", "stick6", "stick1");
		Assert.True(Shown("panelError"));
		Taps("closeError");
		Assert.False(Shown("panelError"));
	}

	[Fact]
	public void AHintSpendsOneOrOffersTheShareWhenNoneAreLeft() {
		// The hint count outlives each scene, so it is set here before the first tap.
		Global.Setting.SetNumberHelp(1);
		Taps("buttonHelp");
		Assert.True(Shown("panelHelp"));
		Assert.Equal("0", Text("textNumberHelp"));
		Taps("closeHelp", "buttonHelp");
		Assert.False(Shown("panelHelp"));
		Assert.True(Shown("panelShareHelp"));
		Assert.Equal("0", Text("textNumberHelp"));
		Taps("closeShareHelp");
		Assert.False(Shown("panelShareHelp"));
	}

	[Fact]
	public void SharingForHintsLogsInAndGivesFiveHints() {
		Global.Setting.SetNumberHelp(0);
		FB.LogOut();
		Taps("buttonHelp", "buttonShareHelp");
		Assert.False(Shown("panelShareHelp"));
		Assert.True(FB.IsLoggedIn);
		Assert.Equal("5", Text("textNumberHelp"));
	}

	[Fact]
	public void SharingTheGameLogsInAndWritesTheResult() {
		FB.LogOut();
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try {
			Taps("buttonShare");
		} finally {
			Console.SetOut(console);
		}
		Assert.True(FB.IsLoggedIn);
		Assert.Contains("result.ResultDictionary: ", output.ToString());
	}

	[Fact]
	public void HomeButtonsShowTheHomeScreenAndPlayRestartsTheLevel() {
		Taps("buttonPlay", "stick0", "stick1", "buttonHome");
		Assert.True(Shown("panelHome"));
		Taps("buttonPlay");
		Assert.False(Shown("panelHome"));
		Assert.Equal("1011111", Pattern());
		Taps("buttonHome2");
		Assert.True(Shown("panelHome"));
	}

	[Fact]
	public void SolvingTheLastLevelShowsTheEndAndItsCloseLeadsHome() {
		// Solves all three levels with one move each. After the last, the level index wraps, so
		// Play loads 1011111 again.
		Taps("buttonPlay", "stick4", "stick1", "stick4", "stick2", "stick1", "stick5");
		Assert.True(Shown("panelEndSlot"));
		Taps("closeEndSlot");
		Assert.False(Shown("panelEndSlot"));
		Assert.True(Shown("panelHome"));
		Taps("buttonPlay");
		Assert.Equal("1011111", Pattern());
		Taps("closeSuggest");
		Assert.False(Shown("panelSuggest"));
	}
}
