// Engine stand-in: animation, sound and downloads. Clips play on game time and print when they
// start; sounds print what they play; a download is a real HTTP GET.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly Queue<AnimationClip> queue = new Queue<AnimationClip>();
		AnimationClip playing;
		double start, queuedAt;
		public AnimationClip clip;

		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { name = newName, clip = clip };
		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : null;
		public IEnumerator GetEnumerator() => states.Values.GetEnumerator();

		public void Play() => Play(clip);
		public void Play(string name) => Play(states[name].clip);
		public void CrossFade(string name) => Play(name);

		public void PlayQueued(string name)
		{
			Advance();
			if (playing == null)
				Play(name);
			else
			{
				if (queue.Count == 0)
					queuedAt = Time.time;
				queue.Enqueue(states[name].clip);
			}
		}

		public bool IsPlaying(string name)
		{
			Advance();
			return playing != null && playing.name == name;
		}

		public void Stop()
		{
			playing = null;
			queue.Clear();
		}

		public void Rewind() { }
		public void Sample() { }

		void Play(AnimationClip next)
		{
			queue.Clear();
			Begin(next, Time.time);
		}

		void Begin(AnimationClip next, double at)
		{
			playing = next;
			start = queuedAt = at;
			Console.WriteLine("animation " + next.name);
		}

		// A looping clip ends only for a queued one, at the end of the loop it was queued in.
		double End => playing.wrapMode != WrapMode.Loop ? start + playing.length
			: queue.Count == 0 ? double.MaxValue
			: start + playing.length * Math.Max(1, Math.Ceiling((queuedAt - start) / playing.length));

		void Advance()
		{
			for (double end; playing != null && Time.time >= (end = End);)
				if (queue.Count > 0)
					Begin(queue.Dequeue(), end);
				else
					playing = null;
		}

		void Update() => Advance();
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name);
	}

	// Downloads at once, so a coroutine that yields it resumes in the next frame.
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public readonly string data, error;

		public WWW(string url)
		{
			try { data = client.GetStringAsync(url).GetAwaiter().GetResult(); }
			catch (Exception e) { error = e.Message; }
		}
	}
}
