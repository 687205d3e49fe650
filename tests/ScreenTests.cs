/*
 * Walks the screens between rounds: the splash fade, the main menu's tutorial and ads, back and
 * quit, the tutorial and the wait after it, the mission screens and the result screen buttons.
 * Each Game.Play starts a new game. The tests compare the "scene: " lines in order with the scenes
 * expected.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void SplashFadesToTheMainMenu()
	{
		// The splash moves on at 4 s, so 3.9 s leaves only the splash loaded.
		var output = Game.Play("00_SplashScene", "wait 3.9");
		Assert.Equal(new[] { "00_SplashScene" }, Game.Loads(output));
		output = Game.Play("00_SplashScene", "wait 4");
		Assert.Equal(new[] { "00_SplashScene", "01_MainMenuScene" }, Game.Loads(output));
	}

	[Fact]
	public void MainMenuShowsTheTutorialTwiceAndAdsAfterTheFirstVisit()
	{
		// This leaves round 1 for the main menu and taps through to the next screen after each 1.1
		// s transition.
		var back = new[] { "click Main Menu Button", "wait 1.1", "tap", "wait 1.1" };
		var output = Game.Play("00_SplashScene", Game.ToRound1.Concat(back).Concat(new[] { "click Next Button", "wait 7.2", "tap", "wait 1.1" }).Concat(back).ToArray());
		// The first two visits go through the tutorial; the third goes straight to the wait before
		// round 1.
		Assert.Equal(new[] { "00_SplashScene", "01_MainMenuScene", "022_TutorialScene", "021_BeforeRound1Scene", "03_Round1MissionScene", "newhuntscene",
			"01_MainMenuScene", "022_TutorialScene", "021_BeforeRound1Scene", "03_Round1MissionScene", "newhuntscene",
			"01_MainMenuScene", "021_BeforeRound1Scene" }, Game.Loads(output));
		Assert.Single(Game.Lines(output, "ad: banner"));
		// The interstitial loaded on the first visit shows on the second.
		Assert.Single(Game.Lines(output, "ad: interstitial"));
		Assert.Equal(2, PlayerPrefs.GetInt("launchcount"));
	}

	[Fact]
	public void BackShowsTheExitAdWhenOneIsLoadedAndQuits()
	{
		var output = Game.Play("00_SplashScene", "wait 4", "back");
		// EndsWith checks that the ad line comes right before quitting and that nothing follows
		// it.
		Assert.EndsWith("ad: exit interstitial\nquit\n", output.Replace("\r", ""));
		// A later visit uses the interstitial up; back then only quits.
		output = Game.Play("00_SplashScene", Game.ToRound1.Concat(new[] { "click Main Menu Button", "wait 1.1", "back" }).ToArray());
		Assert.EndsWith("ad: interstitial\nquit\n", output.Replace("\r", ""));
		Assert.True(Host.Quitting);
	}

	[Fact]
	public void TutorialLeadsToTheWaitThatMovesOnAfterFiveSeconds()
	{
		// After the 1.1 s transition, the wait screen is still shown at 4.9 s and has moved to the
		// mission at 6.1 s.
		var output = Game.Play("022_TutorialScene", "click Next Button", "wait 1.1", "wait 4.9");
		Assert.Equal("021_BeforeRound1Scene", Game.Loads(output).Last());
		output = Game.Play("022_TutorialScene", "click Next Button", "wait 1.1", "wait 6.1");
		Assert.Equal("03_Round1MissionScene", Game.Loads(output).Last());
	}

	[Fact]
	public void MissionScreensStartTheirRounds()
	{
		Assert.Equal("newhuntscene", Game.Loads(Game.Play("03_Round1MissionScene", "tap", "wait 1.1")).Last());
		Assert.Equal("10_Round3Scene", Game.Loads(Game.Play("09_Round3MissionScene", "tap", "wait 1.1")).Last());
		// Each mission's next button must be hidden by the look that follows its click.
		var output = Game.Play("06_Round2MissionScene", "click nextbuttonround2missionscene", "look", "wait 1.1");
		Assert.DoesNotContain("nextbuttonround2missionscene", Game.Seen(output));
		Assert.Equal("07_Round2Scene", Game.Loads(output).Last());
		output = Game.Play("03_Round1MissionScene", "click nextbuttonround1missionscene", "look", "wait 1.1");
		Assert.DoesNotContain("nextbuttonround1missionscene", Game.Seen(output));
		Assert.Equal("newhuntscene", Game.Loads(output).Last());
	}

	[Theory]
	[InlineData("05_Round1CompleteScene", "Next Button", "06_Round2MissionScene")]
	[InlineData("08_Round2CompleteScene", "Next Button", "09_Round3MissionScene")]
	[InlineData("11_Round3CompleteScene", "Next Button", null)]
	[InlineData("11_Round3CompleteScene", "Main Menu Button", "01_MainMenuScene")]
	[InlineData("EXTRA_Round1FailedScene", "Home Button", "01_MainMenuScene")]
	[InlineData("EXTRA_Round1FailedScene", "Retry Button", "newhuntscene")]
	public void ResultScreenButtonsMoveOn(string scene, string button, string next)
	{
		var output = Game.Play(scene, "click " + button, "wait 1.1");
		// A null next means the button loads nothing, so the last load is still the starting
		// scene.
		Assert.Equal(next ?? scene, Game.Loads(output).Last());
	}

	[Fact]
	public void RoundMainMenuButtonRestoresTimeAndRestartSkipsTheTransition()
	{
		Game.Play("newhuntscene");
		// A time scale of 0 freezes game time; the round's main menu button must set it back to 1.
		Time.timeScale = 0;
		Example.Do("click Main Menu Button");
		Assert.Equal(1, Time.timeScale);
		// Restart reaches the round within one frame and leaves no SMTransition behind.
		var output = Game.Play("EXTRA_Round1FailedScene", "click Restart Button", "wait " + Host.FrameTime);
		Assert.Equal("newhuntscene", Game.Loads(output).Last());
		Assert.Empty(Object.FindObjectsOfType<SMTransition>());
	}
}
