using System.Linq;
using UnityEngine;
using Xunit;

public class ShotgunTests
{
	// The clips that start and the sounds that play, in order.
	static string[] Played(string output) =>
		output.Replace("\r", "").Split('\n').Where(l => l.StartsWith("animation ") || l.StartsWith("sound ")).Select(l => l.Split(' ')[1]).ToArray();

	static vp_FPPlayerEventHandler Player => GameObject.Find("AdvancedDemoPlayer").GetComponent<vp_FPPlayerEventHandler>();

	// The round 2 player alone, changed before its scripts start.
	static string PlayWith(System.Action<vp_FPShotgunReloader> change, params string[] commands)
	{
		Host.Scene("player", () => change(Scenes.Player()));
		return Game.Play("player", commands);
	}

	[Fact]
	public void ReloadFromEmptyOpensWithSetTwoAndLoopsSetOneToCapacity()
	{
		var output = Game.Play("07_Round2Scene", "wait 4.5", "reload", "wait 4", "look");
		Assert.Equal(new[] { "firepump", "reloadintro2", "reload2", "shell", "reloadoutro2", "reload", "shell", "shell", "shell", "reloadoutro" }, Played(output));
		Assert.Equal("4", Game.Lines(output, "ammo ").Single());
	}

	[Fact]
	public void ReloadWithSetOneOnlyUsesItsIntroLoopAndOutro()
	{
		var output = PlayWith(r => r.AnimationReloadFadeIn2 = null, "reload", "wait 4");
		Assert.Equal(new[] { "firepump", "reloadintro", "reload", "shell", "shell", "shell", "shell", "reloadoutro" }, Played(output));
		Assert.Equal(4, Player.CurrentWeaponAmmoCount.Get());
	}

	// Set 2's shell lands at 0.75 s and the set 1 loop starts at 1 s, its next shell at 1.5 s.
	[Fact]
	public void FireOrZoomDuringAReloadStopsItAfterTheShell()
	{
		var output = Game.Play("07_Round2Scene", "wait 4.5", "reload", "wait 1.2", "fire", "look", "wait 0.5", "look", "wait 0.25", "look", "wait 2");
		Assert.Equal(new[] { "1", "2", "1" }, Game.Lines(output, "ammo "));
		Assert.Equal(new[] { "firepump", "reloadintro2", "reload2", "shell", "reloadoutro2", "reload", "shell", "reloadoutro", "firepump" }, Played(output));
		output = Game.Play("07_Round2Scene", "wait 4.5", "reload", "wait 1.2", "zoom", "wait 2", "look");
		Assert.Equal("2", Game.Lines(output, "ammo ").Single());
		Assert.Equal(new[] { "firepump", "reloadintro2", "reload2", "shell", "reloadoutro2", "reload", "shell", "reloadoutro" }, Played(output));
		Assert.False(Player.Zoom.Active);
	}

	// Without set 1 clips, a shot asked for during set 2 fires when its outro ends, and the next
	// reload goes on to capacity.
	[Fact]
	public void FireDuringASetTwoOnlyReloadFiresAndLaterReloadsFill()
	{
		var output = PlayWith(r => r.AnimationReloadFadeIn = null, "reload", "wait 0.5", "fire", "wait 1", "look", "reload", "wait 3", "look");
		Assert.Equal(new[] { "0", "4" }, Game.Lines(output, "ammo "));
	}

	[Fact]
	public void WieldingPosesTheModelAndKeepsItsClip()
	{
		Assert.Equal(new[] { "firepump" }, Played(Game.Play("07_Round2Scene")));
		var animation = GameObject.Find("Shotgun Model").animation;
		Assert.Equal("idle", animation.clip.name);
		Assert.False(animation.IsPlaying("firepump"));
	}

	[Fact]
	public void ReloaderTurnsOffWithoutAnInventory()
	{
		PlayWith(r => GameObject.Find("Inventory").GetComponent<vp_SimpleInventory>().enabled = false);
		Assert.False(GameObject.Find("Shotgun").GetComponent<vp_FPShotgunReloader>().enabled);
	}
}
