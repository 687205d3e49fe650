// Scene Manager stand-in: the configuration of levels, and screen loads through a transition that
// is kept across the load: it runs Process(In) on real time, loads the scene, runs Process(Out),
// then destroys itself.
using System;
using System.Collections;
using UnityEngine;

public class SMSceneConfiguration
{
	public string name;
	public string[] levels;
}

public static class SMSceneConfigurationLoader
{
	// Reads the resource of that name: the levels in order, one name a line.
	public static SMSceneConfiguration LoadActiveConfiguration(string name) => new SMSceneConfiguration
	{
		name = name,
		levels = ((TextAsset)Resources.Load(name)).text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries),
	};
}

public class SMLevelProgress
{
	public readonly string configurationName;
	public SMLevelProgress(string configurationName) => this.configurationName = configurationName;
}

public class SMSceneManager
{
	readonly SMSceneConfiguration configuration;

	public SMSceneManager(SMSceneConfiguration configuration) => this.configuration = configuration;

	public string ConfigurationName => configuration.name;
	public SMLevelProgress LevelProgress { get; set; }

	// A prefab path; its last part names the transition.
	public string TransitionPrefab { get; set; } = "Transitions/SMPlainTransition";

	public void LoadScreen(string screenId)
	{
		var type = Type.GetType(TransitionPrefab.Substring(TransitionPrefab.LastIndexOf('/') + 1));
		var go = new GameObject(type.Name);
		go.SetActive(false);
		var transition = (SMTransition)go.AddComponent(type);
		transition.screenId = screenId;
		if (transition is SMFadeTransition fade)
			fade.overlayTexture = new Texture2D(1, 1);
		go.SetActive(true);
	}

	public void LoadLevel(string levelId) => LoadScreen(levelId);
	public void LoadFirstLevel() => LoadLevel(configuration.levels[0]);
}

public abstract class SMTransition : MonoBehaviour
{
	public enum Direction { In, Out }

	public Direction state;
	public string screenId;

	void Start() => StartCoroutine(DoTransition());

	protected virtual IEnumerator DoTransition()
	{
		DontDestroyOnLoad(gameObject);
		for (state = Direction.In; ; state = Direction.Out)
		{
			float elapsed = 0;
			while (Process(elapsed += SMRealTimeHelper.deltaTime))
				yield return null;
			if (state == Direction.Out)
				break;
			Application.LoadLevel(screenId);
			yield return null;
		}
		Destroy(gameObject);
	}

	protected abstract bool Process(float elapsedTime);
}
