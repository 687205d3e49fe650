// Engine stand-in: the engine's frame loop and scene loading, as one small host class for the
// example and the tests: start a new game, register scene builders and prefabs, run frames,
// request a tap or a key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// A power of two, so game time adds up exactly.
		public const float FrameTime = 1 / 64f;
		internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal class Timed { public MonoBehaviour target; public string method; public double due; public float repeat; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroying = new List<Object>();
		internal static readonly List<Timed> invokes = new List<Timed>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator body)> routines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double time, realtime;
		internal static string levelToLoad;
		internal static bool tapped;
		internal static KeyCode? keyUp;

		public static bool Quitting { get; internal set; }

		// Plug-in stand-ins hook their own state here, so that each new game starts fresh.
		public static event Action NewGameStarted;

		public static void Scene(string name, Action build) => scenes[name] = build;

		// A game object kept out of the scene, for Instantiate to copy.
		public static GameObject Prefab(string name) => new GameObject(name, false);

		public static void NewGame(string firstScene)
		{
			foreach (var o in objects.ToArray())
				o.Kill();
			invokes.Clear();
			routines.Clear();
			destroying.Clear();
			time = realtime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			PlayerPrefs.values.Clear();
			Quitting = tapped = false;
			keyUp = null;
			NewGameStarted?.Invoke();
			Load(firstScene);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !Quitting; i--)
				Frame();
		}

		// A tap at the screen's centre, seen for one frame.
		public static void Tap()
		{
			tapped = true;
			Run(FrameTime);
		}

		public static void Key(KeyCode key)
		{
			keyUp = key;
			Run(FrameTime);
		}

		static void Frame()
		{
			time += FrameTime * Time.timeScale;
			realtime += FrameTime;
			StartPending();
			Each("Update");
			foreach (var timed in invokes.ToArray())
			{
				if (time < timed.due || !invokes.Contains(timed))
					continue;
				if (timed.target.destroyed)
				{
					invokes.Remove(timed);
					continue;
				}
				if (timed.repeat < 0)
					invokes.Remove(timed);
				else
					timed.due += timed.repeat;
				Call(timed.target, timed.method, null);
			}
			foreach (var routine in routines.ToArray())
				if (routine.owner.destroyed || !routine.body.MoveNext())
					routines.Remove(routine);
			StartPending();
			Each("OnGUI");
			tapped = false;
			keyUp = null;
			foreach (var target in destroying.ToArray())
				if (target is GameObject gameObject)
					gameObject.Kill();
				else if (target is Component component)
					component.gameObject.components.Remove(component);
			destroying.Clear();
			if (levelToLoad != null)
			{
				var level = levelToLoad;
				levelToLoad = null;
				Load(level);
			}
		}

		static void Load(string level)
		{
			foreach (var o in objects.ToArray())
				if (!o.transform.root.gameObject.kept)
					o.Kill();
			Application.loadedLevelName = level;
			Console.WriteLine("scene: " + level);
			scenes[level]();
			StartPending();
		}

		static IEnumerable<Behaviour> Live() =>
			objects.ToArray().Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.ToArray()).OfType<Behaviour>().Where(b => b.enabled);

		static void StartPending()
		{
			foreach (var behaviour in Live().OfType<MonoBehaviour>().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
		}

		static void Each(string method)
		{
			foreach (var behaviour in Live())
				if (!(behaviour is MonoBehaviour { started: false }))
					Call(behaviour, method, null);
		}

		// Runs Awake on the components of an active object in the scene that have not had it.
		internal static void Wake(GameObject gameObject)
		{
			if (!gameObject.inScene || !gameObject.activeInHierarchy)
				return;
			foreach (var behaviour in gameObject.GetComponentsInChildren<MonoBehaviour>().Where(b => !b.awoken))
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake", null);
			}
		}

		// The method of that name, of any access, declared on the type or a base type.
		public static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var method))
			{
				for (var t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethod(name, AnyInstance | BindingFlags.DeclaredOnly);
				methods[(type, name)] = method;
			}
			return method;
		}

		internal static bool Call(object target, string name, object argument)
		{
			var method = Method(target.GetType(), name);
			if (method == null)
				return false;
			try
			{
				var result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
				if (result is IEnumerator routine)
					((MonoBehaviour)target).StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("exception: " + e.InnerException);
			}
			return true;
		}
	}
}
