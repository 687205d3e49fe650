// The start: plays the game from its splash screen, reading the player's actions from standard
// input, one command a line.
using System;
using System.Linq;
using UnityEngine;

public static class Example
{
	public static void Main()
	{
		Start();
		string line;
		// The loop ends at the end of input or once Host.Quitting is set, for example by the quit
		// command through Application.Quit; Host.Run also stops its frames early once it is set.
		while (!Host.Quitting && (line = Console.ReadLine()) != null)
			Do(line);
	}

	public static void Start()
	{
		Scenes.Register();
		// Register must run first: NewGame loads the first scene by looking up its builder in
		// Host's scene table, and a name with no builder makes that dictionary lookup throw.
		Host.NewGame("00_SplashScene");
	}

	public static void Do(string line)
	{
		// Splitting into at most two parts keeps the rest of the line as one argument, so "click
		// Music On Button" gives "click" and "Music On Button", and names with spaces still match.
		var words = line.Trim().Split(' ', 2);
		// Null in every scene that Scenes does not build a player for; only the round 2 scene
		// calls Scenes.Player.
		var player = GameObject.Find("AdvancedDemoPlayer")?.GetComponent<vp_FPPlayerEventHandler>();
		// The first deer whose botHealth is above 0; null when none is left alive, which sends
		// kill and pass to their guarded fallbacks.
		var deer = GameObject.FindGameObjectsWithTag("deer").FirstOrDefault(d => d.GetComponent<AdvancedAiNpcPassive>().generalParameters.botHealth > 0);
		bool touch = EasyTouch.GetEnabled();
		switch (words[0])
		{
			case "wait":
				// The invariant culture makes "0.5" parse the same under any locale; Host.Run then
				// rounds to whole frames of 1/64 s, so 0.5 runs 32 frames.
				Host.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
				break;
			case "tap":
				Host.Tap();
				break;
			case "back":
				Host.Key(KeyCode.Escape);
				break;
			case "click":
				// NGUI's click on an active object.
				var button = GameObject.Find(words[1]);
				if (button == null)
					Console.WriteLine("no " + words[1]);
				else
					button.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
				break;
			// Cases are tried in order, so the guarded kill and pass come first and the plain ones
			// below only catch the case with no deer.
			case "kill" when deer != null:
				deer.GetComponent<AdvancedAiNpcPassive>().generalParameters.botHealth = 0;
				break;
			case "pass" when deer != null:
				// Hands the deer body's removedeerscript the Collider on the object named
				// endoftheway, which Scenes.Round builds.
				deer.GetComponentsInChildren<removedeerscript>()[0].SendMessage("OnTriggerEnter", GameObject.Find("endoftheway").GetComponent<Collider>());
				break;
			case "kill":
			case "pass":
				Console.WriteLine("no deer");
				break;
			case "fire" when touch:
				GameObject.Find("Game Managers")?.SendMessage("shootbuttondown", "Fire", SendMessageOptions.DontRequireReceiver);
				// TryStart fails when an attack is active or the weapon has no ammo; on success
				// the shooter spends a shell and plays firepump, and stopping at once lets the
				// next fire start again.
				if (player != null && player.Attack.TryStart())
					player.Attack.Stop();
				break;
			case "reload" when touch && player != null:
				player.Reload.TryStart();
				break;
			case "zoom" when touch && player != null:
				if (player.Zoom.Active)
					player.Zoom.Stop();
				else
					player.Zoom.TryStart();
				break;
			case "look":
				Look(player);
				break;
			case "quit":
				Application.Quit();
				break;
			// Reached when an earlier guard failed: touch is off, or for reload and zoom, there is
			// also no player.
			case "fire":
			case "reload":
			case "zoom":
				Console.WriteLine("touch controls are off");
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Look(vp_FPPlayerEventHandler player)
	{
		Console.WriteLine("in " + Application.loadedLevelName);
		// Only objects whose hideFlags are None are listed.
		Console.WriteLine("objects: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<GameObject>().Where(o => o.hideFlags == HideFlags.None).Select(o => o.name)));
		foreach (var label in UnityEngine.Object.FindObjectsOfType<UILabel>())
			Console.WriteLine(label.name + ": " + label.text);
		foreach (var source in UnityEngine.Object.FindObjectsOfType<AudioSource>().Where(s => s.isPlaying))
			Console.WriteLine("playing " + source.clip.name);
		// Ammo and playing clips are reported only when the scene has a player.
		if (player == null)
			return;
		Console.WriteLine("ammo " + player.CurrentWeaponAmmoCount.Get());
		foreach (var animation in UnityEngine.Object.FindObjectsOfType<Animation>())
			foreach (AnimationState state in animation)
				if (animation.IsPlaying(state.name))
					Console.WriteLine("clip " + state.name);
	}
}
