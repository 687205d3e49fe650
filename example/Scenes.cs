// The engine's part: the game's scenes, built with the objects and names that its scripts look up.
using System;
using UnityEngine;

/// <summary>
/// Each builder is run by Host when it loads that scene, after the objects not kept across loads
/// are destroyed, so every name here is made fresh for each visit.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Host.Scene only stores the builder under the scene name; registering the same name again
		// replaces it.
		Host.Scene("00_SplashScene", () =>
		{
			Add<SplashscreenC>("splash");
			Add<XMLParseScript>("XMLParseScript");
		});
		Host.Scene("01_MainMenuScene", () =>
		{
			Add<MainMenu>("MainMenu").bg = new Texture2D(1, 1);
			// Both buttons send mutechange to the Music Manager object; the radio manager below
			// gets radiochange the same way.
			Manager<MuteManagerC>("Music Manager", "Music On Button", "Music Off Button", "mutechange");
			Manager<RadioManagerC>("Radio Manager", "Radio On Button", "Radio Off Button", "radiochange");
			var radio = Make("RadioObject");
			// The clip's name is what Example's look command prints as playing radio.
			radio.AddComponent<AudioSource>().clip = new AudioClip { name = "radio" };
			radio.AddComponent<RadioObjectC>();
			Add<PrivacyButtonClicked>("Privacy Button");
			Add<RadioButtonClicked>("Radio App Button");
			Add<gamecenterbuttonclicked>("Game Center Button");
		});
		Host.Scene("022_TutorialScene", () => Add<nextbuttontutorialscreen>("Next Button"));
		Host.Scene("021_BeforeRound1Scene", () => Add<Beforeround1ScriptStart>("Beforeround1ScriptStart"));
		// Each mission scene holds two objects, each named after the type of the component it
		// carries.
		Mission("03_Round1MissionScene", typeof(Round1missionscenescript), typeof(nextbuttonround1missionscene));
		Mission("06_Round2MissionScene", typeof(Round2missionscenescript), typeof(nextbuttonround2missionscene));
		Mission("09_Round3MissionScene", typeof(Round3missionscenescript), typeof(nextbuttonround3missionscene));
		Host.Scene("newhuntscene", () =>
		{
			// Round returns the component of this type added to the Game Managers object, the
			// object that Example's fire command sends shootbuttondown to.
			var manager = Round<GameManagers>();
			manager.timelabelobject = Label("Time Label").gameObject;
			manager.killslabelobject = Label("Kills Label").gameObject;
		});
		Host.Scene("07_Round2Scene", () =>
		{
			// Only this round builds a player, so reload and zoom, and the attack half of fire,
			// work only here.
			Player();
			Round<GameManagersroundtwo>().killslabelobject = Label("Kills Label").gameObject;
		});
		Host.Scene("10_Round3Scene", () =>
		{
			var manager = Round<GameManagersroundthree>();
			manager.timelabelobject = Label("Time Label").gameObject;
			manager.killslabelobject = Label("Kills Label").gameObject;
		});
		Host.Scene("05_Round1CompleteScene", () =>
		{
			var scripts = Add<Round1CompleteScripts>("Round1CompleteScripts");
			(scripts.killslabel, scripts.totalscorelabel) = Result(typeof(nextbuttonround1completescript), typeof(mainmenuround1completescript));
		});
		Host.Scene("08_Round2CompleteScene", () =>
		{
			var scripts = Add<Round2CompleteScripts>("Round2CompleteScripts");
			(scripts.killslabel, scripts.totalscorelabel) = Result(typeof(nextbuttonround2completescript), typeof(mainmenuround2completescript));
		});
		Host.Scene("11_Round3CompleteScene", () =>
		{
			var scripts = Add<Round3CompleteScripts>("Round3CompleteScripts");
			(scripts.killslabel, scripts.totalscorelabel) = Result(typeof(nextbuttonround3completescript), typeof(mainmenuround3completescript));
		});
		Host.Scene("EXTRA_Round1FailedScene", () =>
		{
			Add<retrybuttonclicked>("Retry Button");
			Add<RestartButtonClicked>("Restart Button");
			Add<homebuttonclicked>("Home Button");
		});
	}

	static GameObject Make(string name, GameObject parent = null)
	{
		var go = new GameObject(name);
		// A null parent leaves the new object at the root.
		go.transform.parent = parent?.transform;
		return go;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component => (T)Add(typeof(T), name, parent);
	/// <summary>
	/// The non-generic form lets Mission and Result add components known only as Type values.
	/// </summary>
	static Component Add(Type type, string name, GameObject parent = null) => Make(name, parent).AddComponent(type);
	static UILabel Label(string name) => Add<UILabel>(name);

	// A manager with its two buttons, each sending the manager's function when clicked.
	static void Manager<T>(string name, string onButton, string offButton, string function) where T : Component
	{
		var manager = Make(name);
		// Both buttons become children of the manager, target it and send the same function name.
		foreach (var button in new[] { onButton, offButton })
		{
			var message = Add<UIButtonMessage>(button, manager);
			message.target = manager;
			message.functionName = function;
		}
		manager.AddComponent<T>();
	}

	/// <summary>
	/// The lambda captures both types, so each scene registered here builds its own pair on load.
	/// </summary>
	static void Mission(string scene, Type script, Type nextButton) => Host.Scene(scene, () =>
	{
		Add(script, script.Name);
		Add(nextButton, nextButton.Name);
	});

	static T Round<T>() where T : Component
	{
		var managers = Make("Game Managers");
		var countdown = managers.AddComponent<StartScripts>();
		// The countdown's four sprites are children of Game Managers.
		countdown.startsprite = Make("Start Sprite", managers);
		countdown.sprite1 = Make("Sprite 1", managers);
		countdown.sprite2 = Make("Sprite 2", managers);
		countdown.sprite3 = Make("Sprite 3", managers);
		var launchers = Add<DeerLaunchers>("DeerLaunchers");
		launchers.position1 = Make("Point 1").transform;
		launchers.position2 = Make("Point 2").transform;
		launchers.position3 = Make("Point 3").transform;
		// Point 2 and Point 3 sit 10 and 20 along x; Point 1 keeps the position a new transform
		// has.
		launchers.position2.position = new Vector3(10, 0, 0);
		launchers.position3.position = new Vector3(20, 0, 0);
		// The deer is a prefab, kept out of the scene, and tagged deer, the tag Example.Do
		// searches for to find a living deer.
		var deer = Host.Prefab("Deer");
		deer.tag = "deer";
		deer.AddComponent<NewDeerScript>();
		deer.AddComponent<AdvancedAiNpcPassive>();
		// The body is the deer's child, so Example's pass command reaches its removedeerscript
		// through GetComponentsInChildren.
		var body = Host.Prefab("Deer Body");
		body.transform.parent = deer.transform;
		body.AddComponent<removedeerscript>();
		launchers.deer = deer.transform;
		// Example's pass command looks this object up by name and hands its Collider on.
		Make("endoftheway").AddComponent<Collider>();
		Add<Mainmenubuttonclicked>("Main Menu Button");
		return managers.AddComponent<T>();
	}

	// The round 2 player with the shotgun; the gun starts empty.
	public static vp_FPShotgunReloader Player()
	{
		var player = Make("AdvancedDemoPlayer");
		player.AddComponent<vp_FPPlayerEventHandler>();
		Make("Inventory", player).AddComponent<vp_SimpleInventory>();
		var weapon = Make("Shotgun", player);
		var model = Make("Shotgun Model", weapon);
		var animation = model.AddComponent<Animation>();
		// Each clip is added to the model's Animation under its own name, which is how the
		// shooter's Play("firepump") and the IsPlaying check in Example.Look find it.
		AnimationClip Clip(string name, float length, WrapMode wrapMode = WrapMode.Once)
		{
			var clip = new AnimationClip { name = name, length = length, wrapMode = wrapMode };
			animation.AddClip(clip, name);
			return clip;
		}
		// idle loops as the default clip; the others play once unless given Loop.
		animation.clip = Clip("idle", 1, WrapMode.Loop);
		Clip("firepump", 0.5f);
		weapon.AddComponent<vp_FPWeapon>().WeaponModel = model;
		weapon.AddComponent<AudioSource>();
		weapon.AddComponent<vp_FPWeaponShooter>();
		var reloader = weapon.AddComponent<vp_FPShotgunReloader>();
		// The reloader gets two sets of intro, looping reload and outro clips, each intro and
		// outro 0.25 s and each loop 0.5 s.
		reloader.AnimationReloadFadeIn = Clip("reloadintro", 0.25f);
		reloader.AnimationReload = Clip("reload", 0.5f, WrapMode.Loop);
		reloader.AnimationReloadFadeOut = Clip("reloadoutro", 0.25f);
		reloader.AnimationReloadFadeIn2 = Clip("reloadintro2", 0.25f);
		reloader.AnimationReload2 = Clip("reload2", 0.5f, WrapMode.Loop);
		reloader.AnimationReloadFadeOut2 = Clip("reloadoutro2", 0.25f);
		reloader.SoundReload = new AudioClip { name = "shell" };
		return reloader;
	}

	static (UILabel, UILabel) Result(Type nextButton, Type mainMenuButton)
	{
		// The total label is made first so the Facebook and Twitter buttons can be given it; the
		// kills label is made last.
		var total = Label("Total Label");
		Add(nextButton, "Next Button");
		Add(mainMenuButton, "Main Menu Button");
		Add<FacebookButtonClicked>("Facebook Button").Totallabel = total.gameObject;
		Add<TwitterButtonClicked>("Twitter Button").Totallabel = total.gameObject;
		// The pair's order, kills then total, matches the deconstruction in each Round complete
		// scene.
		return (Label("Kills Label"), total);
	}
}
