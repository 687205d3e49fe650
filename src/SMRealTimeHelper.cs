/*
 * Measures frame time in real seconds, independent of Time.timeScale, through a hidden component
 * created on first access. The component survives scene loads and records the gap between its
 * Update calls.
 */
using UnityEngine;

public class SMRealTimeHelper : MonoBehaviour
{
	private SMRealTimeHelper ()
	{
	}
	
	static private SMRealTimeHelper Instance
	{
		get
		{
			if (instance == null)
			{
				var obj = new GameObject("_SceneManagerRealTimeHelper");
				obj.hideFlags = HideFlags.HideInHierarchy | HideFlags.NotEditable;
				DontDestroyOnLoad(obj);
				instance = obj.AddComponent<SMRealTimeHelper>();
				// Seeding with the current time keeps the first delta from spanning all the time
				// since startup.
				instance.lastUpdate = Time.realtimeSinceStartup;
			}
			return instance;
		}
		
	}
	
	public static float deltaTime
	{
		get
		{
			return Instance.lastDelta;
		}
	}
	
	private float lastUpdate =0;
	private float lastDelta=0;
	
	private static SMRealTimeHelper instance=null;
	
	public void Update ()
	{
		float time = Time.realtimeSinceStartup;
		lastDelta = time - lastUpdate;
		lastUpdate = time;
	}
}
