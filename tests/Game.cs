using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is global, so one game runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	// From the splash to round 1 on a first run: the tutorial, then the wait before round 1.
	public static readonly string[] ToRound1 = { "wait 4", "tap", "wait 1.1", "click Next Button", "wait 1.1", "wait 6.1", "tap", "wait 1.1" };

	// Starts a new game at that scene as the example does (null goes on with the game), plays
	// the commands and returns what it printed.
	public static string Play(string scene, params string[] commands)
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			Scenes.Register();
			if (scene != null)
				Host.NewGame(scene);
			foreach (var command in commands)
				Example.Do(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.DoesNotContain("exception:", output.ToString());
		return output.ToString();
	}

	public static string[] Lines(string output, string prefix) =>
		output.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length)).ToArray();

	public static string[] Loads(string output) => Lines(output, "scene: ");

	// The objects that the last look saw.
	public static string[] Seen(string output) => Lines(output, "objects: ").Last().Split(", ");

	// For each look, the objects it saw whose names hold that text, joined by commas.
	public static string[] SeenEach(string output, string part) =>
		Lines(output, "objects: ").Select(l => string.Join(",", l.Split(", ").Where(n => n.Contains(part)))).ToArray();

	public static int Deer => GameObject.FindGameObjectsWithTag("deer").Length;
}
