// Engine stand-in: the game engine's object model (objects, game objects, components,
// behaviours), plain, with no rendering or physics. Only the members that the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Models engine objects as plain C# objects. A game object holds a component list whose first
	/// entry is its Transform, and scene-wide lookups read Host.objects. Creation, activation and
	/// AddComponent pass the object to Host.Wake. Destroy only queues it, and Kill later marks it
	/// and its children destroyed so they compare equal to null.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }
		public HideFlags hideFlags;
		internal bool destroyed;

		// A destroyed object compares equal to null, as the engine's objects do.
		static bool Gone(Object o) => (object)o == null || o.destroyed;
		public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// The rotation argument is ignored here. For a component, the clone's Transform is
		/// returned, whereas Unity applies the rotation and returns the cloned component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = Owner(original).Clone(null);
			clone.transform.position = position;
			Host.Wake(clone);
			return original is GameObject ? clone : clone.transform;
		}

		public static void Destroy(Object target) => Host.destroying.Add(target);

		public static void DontDestroyOnLoad(Object target) => Owner(target).kept = true;

		// The game object itself, or the one a component is on.
		static GameObject Owner(Object target) => target as GameObject ?? ((Component)target).gameObject;

		public static T[] FindObjectsOfType<T>() where T : Object =>
			Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, inScene;
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			components.Add(new Transform { gameObject = this });
			if (inScene)
				Host.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Animation animation => GetComponent<Animation>();
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			if (value)
				Host.Wake(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			Host.Wake(this);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>() =>
			components.OfType<T>().Concat(transform.children.Where(c => c.gameObject.activeSelf).SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var component in components.ToArray())
				received |= Host.Call(component, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// A copy with its children and components; each component gets its own copy of its
		// [Serializable] field groups.
		internal GameObject Clone(Transform parent)
		{
			var clone = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
			clone.transform.parent = parent;
			clone.transform.position = transform.position;
			foreach (var component in components.Skip(1))
				clone.components.Add(component.CopyTo(clone));
			foreach (var child in transform.children.ToArray())
				child.gameObject.Clone(clone.transform);
			return clone;
		}

		internal void Kill()
		{
			destroyed = true;
			foreach (var component in components)
				component.destroyed = true;
			foreach (var child in transform.children.ToArray())
				child.gameObject.Kill();
			Host.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => gameObject.GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);

		internal Component CopyTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			if (copy is MonoBehaviour behaviour)
				behaviour.awoken = behaviour.started = false;
			for (var type = GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var field in type.GetFields(Host.AnyInstance | System.Reflection.BindingFlags.DeclaredOnly))
				{
					var group = field.GetValue(this);
					if (group != null && field.FieldType.IsClass && field.FieldType.IsDefined(typeof(SerializableAttribute), false))
						field.SetValue(copy, typeof(object).GetMethod("MemberwiseClone", Host.AnyInstance).Invoke(group, null));
				}
			return copy;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		/// <summary>
		/// This is a plain field, so unlike Unity, moving a parent does not move its children.
		/// </summary>
		public Vector3 position;
		public Transform root => parent == null ? this : parent.root;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field here, so unlike Unity, changing it calls no OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;
	}

	public class Collider : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Host.invokes.Add(new Host.Timed { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });

		public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.target == this && i.method == methodName);

		// Runs to the first yield now; the rest resumes one step a frame.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Host.routines.Add((this, routine));
		}

		public static void print(object message) => Debug.Log(message);
	}
}
