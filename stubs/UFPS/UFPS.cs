// UFPS stand-in: the player event handler with its activities, values and message, the weapon,
// its shooter and reloader base, the inventory, and timers on game time. Plain, no physics.
using System;
using System.Collections.Generic;
using UnityEngine;

// An activity bound by name to the player's components: CanStart_X, OnStart_X, OnStop_X and
// OnFailStart_X, of any access; a disabled component is skipped.
public class vp_Activity
{
	readonly MonoBehaviour owner;
	readonly string name;
	float autoDuration;
	double deadline = double.MaxValue;
	public bool Active;

	public vp_Activity(MonoBehaviour owner, string name)
	{
		this.owner = owner;
		this.name = name;
	}

	// Stops the activity that long after it starts or after this is set; 0 keeps it going.
	public float AutoDuration
	{
		get => autoDuration;
		set { autoDuration = value; Arm(value); }
	}

	public bool TryStart()
	{
		if (Active)
			return false;
		if (!Send("CanStart_"))
		{
			Send("OnFailStart_");
			return false;
		}
		Start(autoDuration);
		return true;
	}

	public void Start(float duration)
	{
		Arm(duration);
		if (Active)
			return;
		Active = true;
		Send("OnStart_");
	}

	public void Stop()
	{
		Active = false;
		Send("OnStop_");
	}

	internal void Update()
	{
		if (Active && Time.time >= deadline)
			Stop();
	}

	void Arm(float duration) => deadline = duration > 0 ? Time.time + duration : double.MaxValue;

	// False when any handler answers false.
	bool Send(string prefix)
	{
		bool all = true;
		foreach (var component in owner.GetComponentsInChildren<MonoBehaviour>())
		{
			var method = Host.Method(component.GetType(), prefix + name);
			if (component.enabled && method != null && method.Invoke(component, null) is false)
				all = false;
		}
		return all;
	}
}

public class vp_Value<T>
{
	readonly Func<T> get;
	public vp_Value(Func<T> get) => this.get = get;
	public T Get() => get();
}

public class vp_Message<T1, T2, TResult>
{
	readonly Func<T1, T2, TResult> send;
	public vp_Message(Func<T1, T2, TResult> send) => this.send = send;
	public TResult Try(T1 argument1, T2 argument2) => send(argument1, argument2);
}

public class vp_FPPlayerEventHandler : MonoBehaviour
{
	public readonly vp_Activity Reload, Attack, Zoom, SetWeapon;
	public readonly vp_Value<int> CurrentWeaponAmmoCount;
	public readonly vp_Value<string> CurrentWeaponName;
	public readonly vp_Message<string, int, bool> AddAmmo;

	vp_FPPlayerEventHandler()
	{
		Reload = new vp_Activity(this, "Reload");
		Attack = new vp_Activity(this, "Attack");
		Zoom = new vp_Activity(this, "Zoom");
		SetWeapon = new vp_Activity(this, "SetWeapon");
		CurrentWeaponAmmoCount = new vp_Value<int>(() => Weapon.AmmoCount);
		// The weapon's name is its ammo type.
		CurrentWeaponName = new vp_Value<string>(() => Weapon.name);
		AddAmmo = new vp_Message<string, int, bool>((ammoType, amount) =>
		{
			if (ammoType != Weapon.name)
				return false;
			Weapon.AmmoCount = Math.Min(Weapon.AmmoCapacity, Weapon.AmmoCount + amount);
			return true;
		});
	}

	vp_FPWeapon Weapon => GetComponentInChildren<vp_FPWeapon>();

	void Update()
	{
		Reload.Update();
		Attack.Update();
		Zoom.Update();
		SetWeapon.Update();
	}
}

public class vp_FPWeapon : MonoBehaviour
{
	public GameObject WeaponModel;
	public bool Wielded;
	public int AmmoCount;
	public int AmmoCapacity = 4;

	// Wielded when the scene starts.
	void Start()
	{
		Wielded = true;
		transform.root.GetComponent<vp_FPPlayerEventHandler>().SetWeapon.Stop();
	}

	bool CanStart_Reload() => AmmoCount < AmmoCapacity;
}

// An attack spends a shell.
public class vp_FPWeaponShooter : MonoBehaviour
{
	bool CanStart_Attack() => GetComponent<vp_FPWeapon>().AmmoCount > 0;

	void OnStart_Attack()
	{
		var weapon = GetComponent<vp_FPWeapon>();
		weapon.AmmoCount--;
		weapon.WeaponModel.animation.Play("firepump");
	}
}

public class vp_SimpleInventory : MonoBehaviour { }

public class vp_FPWeaponReloader : MonoBehaviour
{
	public AnimationClip AnimationReload;
	public AudioClip SoundReload;
	public float ReloadDuration = 1;
	protected vp_FPWeapon m_Weapon;
	protected vp_FPPlayerEventHandler m_Player;
	protected AudioSource m_Audio;

	protected virtual void Awake()
	{
		m_Weapon = GetComponent<vp_FPWeapon>();
		m_Player = transform.root.GetComponent<vp_FPPlayerEventHandler>();
		m_Audio = GetComponent<AudioSource>();
	}

	protected virtual void Start() { }
	protected virtual void OnStart_Reload() { }
	protected virtual void OnStop_Reload() { }
}

public class vp_Timer : MonoBehaviour
{
	public class Handle
	{
		internal Action callback;
		internal double due;
		public void Cancel() => callback = null;
	}

	static vp_Timer instance;
	readonly List<Handle> handles = new List<Handle>();

	// Calls back after that much game time; a handle given again is moved to the new time.
	public static void In(float delay, Action callback, Handle handle)
	{
		if (instance == null)
			instance = new GameObject("vp_Timer").AddComponent<vp_Timer>();
		handle = handle ?? new Handle();
		handle.callback = callback;
		handle.due = Time.time + delay;
		if (!instance.handles.Contains(handle))
			instance.handles.Add(handle);
	}

	void Update()
	{
		foreach (var handle in handles.ToArray())
			if (handle.callback != null && Time.time >= handle.due)
			{
				var callback = handle.callback;
				handle.callback = null;
				callback();
			}
		handles.RemoveAll(h => h.callback == null);
	}
}
