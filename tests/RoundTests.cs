/*
 * Plays the three hunt rounds on game time and checks their countdown, deer waves, kill counting,
 * endings and result totals. The tests read printed labels, deer tagged "deer", GameScoreManager's
 * static scores, Application.loadedLevelName and the "Objects" pool. Example.Do continues the game
 * that Game.Play started, so a test can check state between steps.
 */
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class RoundTests
{
	static string[] Fire5 => Enumerable.Repeat("fire", 5).ToArray();

	[Fact]
	public void CountdownShowsItsSpritesWithTouchOffThenStartsTheTimer()
	{
		// The looks fall at 0.5, 1.5, 2.5, 3.5, 4.5 and 5 s, one per countdown step and two after
		// it.
		var output = Game.Play("newhuntscene", "wait 0.5", "look", "fire", "wait 1", "look", "wait 1", "look", "wait 1", "look", "wait 1", "look", "fire", "wait 0.5", "look");
		var sprites = Game.SeenEach(output, "Sprite");
		Assert.Equal(new[] { "Start Sprite", "Sprite 3", "Sprite 2", "Sprite 1", "", "" }, sprites);
		// Only the fire during the countdown reports touch off; the one after it does not.
		Assert.Single(Game.Lines(output, "touch controls are off"));
		Assert.Equal(new[] { "60", "60", "60", "60", "60", "59" }, Game.Lines(output, "Time Label: "));
	}

	[Fact]
	public void DeerComeInWavesOfOneOrTwoInRoundThree()
	{
		// The first deer is absent at 1.9 s and present at 2 s; the next wave, 5 s later, makes
		// two.
		Game.Play("newhuntscene", "wait 1.9");
		Assert.Equal(0, Game.Deer);
		Example.Do("wait 0.1");
		Assert.Equal(1, Game.Deer);
		Example.Do("wait 5");
		Assert.Equal(2, Game.Deer);
		// Round 3: the point chosen and the next one.
		Game.Play("10_Round3Scene", "wait 2");
		var points = GameObject.FindGameObjectsWithTag("deer").Select(d => (int)d.transform.position.x).ToArray();
		Assert.Equal(2, points.Length);
		// For example, a first deer at x = 20 puts the second at (20 + 10) % 30 = 0.
		Assert.Equal((points[0] + 10) % 30, points[1]);
	}

	[Fact]
	public void AKillCountsOnce()
	{
		var output = Game.Play("newhuntscene", "wait 2", "kill", "wait 1", "look");
		Assert.Equal("100", Game.Lines(output, "Kills Label: ").Single());
		Assert.Equal(100, GameScoreManager.round1score);
	}

	[Theory]
	[InlineData(2, "EXTRA_Round1FailedScene")]
	[InlineData(3, "05_Round1CompleteScene")]
	public void RoundOneEndsAfterSixtySecondsOnItsScore(int kills, string result)
	{
		// Both scores start at 999 so the test shows that the round resets them.
		GameScoreManager.totalscore = GameScoreManager.round1score = 999;
		var commands = Enumerable.Range(0, kills).SelectMany(i => new[] { i == 0 ? "wait 2" : "wait 5", "kill" }).ToList();
		// The kills fall at 2, 7, 12 s and so on. For 3 kills, 2 + 5 + 5 + 51.9 brings the game to
		// 63.9 s, when the timer shows 1.
		commands.AddRange(new[] { "wait " + (63.9 - 2 - 5 * (kills - 1)), "look" });
		var output = Game.Play("newhuntscene", commands.ToArray());
		Assert.Equal("1", Game.Lines(output, "Time Label: ").Last());
		Assert.Equal(0, GameScoreManager.totalscore);
		Example.Do("wait 0.1");
		Assert.Equal(0, Game.Deer);
		Example.Do("wait 1");
		// The score is 100 per kill; 2 kills lead to the failed scene and 3 to the complete scene.
		Assert.Equal(kills * 100, GameScoreManager.round1score);
		Assert.Equal(result, Application.loadedLevelName);
	}

	[Fact]
	public void RoundTwoEndsTwoSecondsAfterTheFifthShot()
	{
		var output = Game.Play("07_Round2Scene", new[] { "wait 4.5", "kill", "wait 0.1", "look" }.Concat(Fire5).Append("wait 1.9").ToArray());
		Assert.Equal("100", Game.Lines(output, "Kills Label: ").Single());
		Assert.Equal("07_Round2Scene", Application.loadedLevelName);
		Example.Do("wait 0.2");
		Assert.Equal(0, Game.Deer);
		// No wave at 7 s: launching stopped with the round.
		Example.Do("wait 0.8");
		Assert.Equal(0, Game.Deer);
		Example.Do("wait 0.2");
		Assert.Equal("08_Round2CompleteScene", Application.loadedLevelName);
	}

	[Fact]
	public void RoundThreeAlwaysCompletes()
	{
		Game.Play("10_Round3Scene", "wait 66");
		Assert.Equal("11_Round3CompleteScene", Application.loadedLevelName);
	}

	[Fact]
	public void ResultScreensAddTheRoundsUp()
	{
		GameScoreManager.round1score = 300;
		GameScoreManager.round2score = 200;
		GameScoreManager.round3score = 400;
		var output = Game.Play("05_Round1CompleteScene", "look");
		// This loads an interstitial before the later screens, and exactly one showing is
		// expected.
		NewAdmob.Admob.InterstitialStart("");
		Application.LoadLevel("08_Round2CompleteScene");
		// Waiting one frame lets the level loaded just before start before the look.
		output += Game.Play(null, "wait " + Host.FrameTime, "look");
		Application.LoadLevel("11_Round3CompleteScene");
		output += Game.Play(null, "wait " + Host.FrameTime, "look");
		// These are running totals: 300, then 300 + 200, then 300 + 200 + 400.
		Assert.Equal(new[] { "300", "500", "900" }, Game.Lines(output, "Total Label: "));
		Assert.Single(Game.Lines(output, "ad: interstitial"));
	}

	[Fact]
	public void ADeerAtTheEndOfTheWayGoesBackToThePool()
	{
		Game.Play("newhuntscene", "wait 2", "pass");
		Assert.Equal(0, Game.Deer);
		// The deer that passed is the last one despawned; it is inactive and keeps its clone name.
		var deer = PoolManager.Pools["Objects"].despawned.Last();
		Assert.False(deer.gameObject.activeSelf);
		Assert.Equal("Deer(Clone)", deer.name);
	}
}
