using System.Collections;
using UnityEngine;

// Utility for smothing transition progress
public class SMTransitionUtils
{
	// Gets a smoothed progress value
	public static float SmoothProgress(float startOffset, float duration, float time)
	{
		return Mathf.SmoothStep(0f, 1f, Progress(startOffset, duration, time));
	}
	
	// Gets the progress
	public static float Progress(float startOffset, float duration, float time)
	{
		// Fraction of duration elapsed after startOffset, clamped to 0..1. Example: offset 0,
		// duration 2, time 0.5 gives 0.25; time 3 gives 1.
		return Mathf.Clamp(time - startOffset, 0f, duration) / duration;
	}
	
	// Converts a value from a percentage to an absolute value
	public static int ToAbsoluteSize(float value, int maxSize)
	{
		// Values up to 1 are a fraction of maxSize and larger ones are absolute. Example: 0.5 of
		// 800 gives 400, 300 stays 300, 1 gives 800.
		if (value <= 1f)
		{
			value = maxSize * value;
		}
		return (int)Mathf.Clamp(Mathf.Floor(value), 0, maxSize);
	}
}

// Fade transition
[AddComponentMenuAttribute("Scripts/SceneManager/Fade Transition")]
public class SMFadeTransition : SMTransition
{
	public Texture overlayTexture;
	public float duration = 1.0f;
	private float progress;
	
	// Ensure that a fade texture is set otherwise the transition wont have any effect
	private void Awake()
	{
		if (overlayTexture == null)
		{
			Debug.LogError("Overlay texture is missing");
		}
	}
	
	// Processes the transition
	override protected bool Process(float elapsedTime)
	{
		var time = elapsedTime;
		// Reverse the progress if we are transitioninc out
		if (state == Direction.Out)
		{
			// Running time backwards makes the overlay alpha fall from 1 to 0 instead of rising.
			time = duration - time;
		}
		
		// Calculate the progress
		progress = SMTransitionUtils.SmoothProgress(0, duration, time);
		// Keeps running until elapsedTime reaches duration, whichever direction.
		return elapsedTime < duration;
	}
	
	// Draw the overlay wit the determinated alpha
	public void OnGUI()
	{
		GUI.depth = 0;
		// Restoring the colour keeps later GUI drawing from inheriting this alpha.
		var previousColor = GUI.color;
		GUI.color = new Color(1, 1, 1, progress);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), overlayTexture);
		GUI.color = previousColor;
	}
}

// Plain transition
[AddComponentMenuAttribute("Scripts/SceneManager/Plain Transition")]
public class SMPlainTransition : SMTransition
{
	// Transition to the next scene
	override protected IEnumerator DoTransition()
	{
		// Wait until the next frame
		yield return 0;
		Application.LoadLevel(screenId);
	}
	
	// Transition will never be processed
	override protected bool Process(float elapsedTime)
	{
		// Returning false ends processing at once; the scene load happens in DoTransition.
		return false;
	}
}
