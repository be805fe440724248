/*
 * Drives the scenes' scripts through Player.Load and Player.Frame with chosen frame times and
 * clicks, then checks the text lines the last frame drew and the values left in PlayerPrefs.
 * Because engine state is static and shared, tests that depend on stored scores clear PlayerPrefs
 * first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests of this class run one after another.
public class BenchmarkTests {

	/// <summary>
	/// Holds only the last frame's controls, since Frame clears GUI.drawn before the scripts draw.
	/// </summary>
	static string Shown () { return string.Join("\n", GUI.drawn); }

	[Fact]
	public void MenuStoresAndShowsBestAndOpensTheMakersPage () {
		PlayerPrefs.DeleteAll();
		Player.Load("MENU");
		Player.Frame(0.1f);
		Assert.True(PlayerPrefs.HasKey("Best"));
		Assert.Contains("Button \"START\"", Shown());
		Assert.Contains("Button (image)", Shown());
		Assert.Contains("Box \"v1.5\"", Shown());
		Assert.Contains("Box \"Creator: Jan Kowal\"", Shown());
		Assert.Contains("Box \"Best Score: 0\"", Shown());

		PlayerPrefs.SetInt("Best", 57);
		Player.Load("MENU");
		var stdout = Console.Out;
		var printed = new StringWriter();
		// Console output is captured so the line OpenURL prints can be checked.
		Console.SetOut(printed);
		Player.Frame(0.1f, new Vector3(1230, 670, 0));
		Console.SetOut(stdout);
		Assert.Contains("Box \"Best Score: 57\"", Shown());
		Assert.Contains("OpenURL: would open http://maker-page.example/studio", printed.ToString());
		Assert.Equal("MENU", Application.loadedLevelName);
	}

	[Fact]
	public void RotatorAndSunTurnByTheirAmountEachFrame () {
		Player.Load("TEST1");
		Player.Frame(0.1f);
		Player.Frame(0.1f);
		// Index 1 is the Rotator in TEST1's script list; two frames leave its z angle at 2.
		Assert.Equal(2f, Player.scripts[1].transform.eulerAngles.z);
		Player.Load("TEST4");
		Player.Frame(0.1f);
		Player.Frame(0.1f);
		Assert.Equal(1f, Player.scripts[1].transform.eulerAngles.x);
	}

	[Fact]
	public void ResultsKeepTheBestWhenTheTotalDoesNotBeatIt () {
		PlayerPrefs.DeleteAll();
		// Scores 1+2+3+4 total 10, below the stored Best of 11, so Best must stay 11.
		for (int i = 1; i <= 4; i++) PlayerPrefs.SetInt("TEST" + i, i);
		PlayerPrefs.SetInt("Best", 11);
		Player.Load("TEST5");
		Player.Frame(0.1f);
		Assert.Contains("Box \"Total Score: 10\"", Shown());
		Assert.Equal(11, PlayerPrefs.GetInt("Best"));
	}

	[Fact]
	public void AWholeRunGoesFromTheMenuThroughTheFourTestsToTheResultsAndBack () {
		string[] titles = { "Motion Test", "300k Vertex Test", "Particles Test", "Day and Night Test" };
		PlayerPrefs.DeleteAll();
		Player.Load("MENU");
		// LoadLevel only sets loadedLevelName, and the new scene loads at the start of the next
		// Frame call.
		Player.Frame(0.1f, new Vector3(640, 150, 0));
		// 30 s at 0.1875 s a frame: 160 frames of 5.33 FPS, each adding FPS/15 to the score, 56.9 in all.
		for (int i = 1; i <= 4; i++) {
			Assert.Equal("TEST" + i, Application.loadedLevelName);
			int frames = 0;
			// Because the next scene loads at the start of the following Frame, Shown still holds
			// this test's final frame here.
			while (Application.loadedLevelName == "TEST" + i) {
				Player.Frame(0.1875f);
				frames++;
			}
			Assert.Equal(160, frames);
			Assert.Contains("Box \"" + titles[i - 1] + "\"", Shown());
			Assert.Contains("Box \"" + (1f / 0.1875f) + " FPS\"", Shown());
			Assert.Contains("Box \"SCORE: 56", Shown());
			Assert.Equal(56, PlayerPrefs.GetInt("TEST" + i));
		}
		Assert.Equal("TEST5", Application.loadedLevelName);
		Player.Frame(0.1f);
		Assert.Contains("Box \"Total Score: 224\"", Shown());
		Assert.Contains("Box \"Test 4: 56\"", Shown());
		// Four scores of 56 make 224, which beats the empty Best.
		Assert.Equal(224, PlayerPrefs.GetInt("Best"));
		Player.Frame(0.1f, new Vector3(640, 150, 0));
		Assert.Equal("MENU", Application.loadedLevelName);
		Player.Frame(0.1f);
		Assert.Contains("Box \"Best Score: 224\"", Shown());
	}
}
