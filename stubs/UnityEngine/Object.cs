// Stand-in for the Unity engine's object model (UnityEngine): objects, game objects, components,
// behaviours, scripts with coroutines, and transforms in a parent-child hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Base of everything a scene holds. Instantiate clones, Destroy removes at a frame's end.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Engine.clone(original);
			GameObject root = copy as GameObject ?? ((Component)copy).gameObject;
			root.transform.position = position;
			root.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.destroyLater(obj, t);
		}

		/// <summary>
		/// Host side: the components of type T on live, active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.live)
			{
				if (go.activeInHierarchy)
				{
					found.AddRange(go.components.OfType<T>());
				}
			}
			return found.ToArray();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}

		public override string ToString() { return name; }
	}

	/// <summary>
	/// A scene object: a tag, an active flag, a transform and its components.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.live.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Switching an awoken object on or off calls OnEnable or OnDisable on its enabled scripts,
		/// children included.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			active = value;
			if (transform.parent == null || transform.parent.gameObject.activeInHierarchy)
			{
				enableTree(this, value ? "OnEnable" : "OnDisable");
			}
		}

		internal static void enableTree(GameObject go, string callback)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour script = c as MonoBehaviour;
				if (script != null && script.awoken && script.enabled)
				{
					Engine.call(script, callback);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.active)
				{
					enableTree(child.gameObject, callback);
				}
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		/// <summary>
		/// Depth first through this object and its children, active ones only.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
			{
				return default(T);
			}
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found == null)
				{
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public T GetComponentInParent<T>()
		{
			T found = GetComponent<T>();
			if (found == null && transform.parent != null)
			{
				return transform.parent.gameObject.GetComponentInParent<T>();
			}
			return found;
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		/// <summary>
		/// Calls the named method on every script of this object, with the value when it takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					Engine.call((MonoBehaviour)c, methodName, value);
				}
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.live.Find(go => go.tag == tag && go.activeInHierarchy);
		}
	}

	/// <summary>
	/// A part of a game object.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }

		/// <summary>
		/// A copy for Instantiate; parts with state of their own copy it here.
		/// </summary>
		internal virtual Component copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	/// <summary>
	/// A component that can be switched off.
	/// </summary>
	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				bool was = on;
				on = value;
				MonoBehaviour script = this as MonoBehaviour;
				if (value != was && script != null && script.awoken && gameObject.activeInHierarchy)
				{
					Engine.call(script, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	/// <summary>
	/// A game script: the engine calls its Awake, Start, Update... by name and steps its coroutines.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal List<Coroutine> routines = new List<Coroutine>();

		/// <summary>
		/// Runs the routine up to its first yield now, the rest in later frames.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(routine);
			routines.Add(c);
			c.step();
			return c;
		}

		internal override Component copy()
		{
			MonoBehaviour c = (MonoBehaviour)base.copy();
			c.awoken = false;
			c.started = false;
			c.routines = new List<Coroutine>();
			return c;
		}
	}

	/// <summary>
	/// What a coroutine waits on.
	/// </summary>
	public class YieldInstruction
	{
	}

	/// <summary>
	/// Waits the given seconds of scaled game time.
	/// </summary>
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A running coroutine; null waits one frame, WaitForSeconds waits game time.
	/// </summary>
	public class Coroutine : YieldInstruction
	{
		IEnumerator routine;
		internal bool done;
		int frame;
		float resumeAt;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		internal bool due { get { return !done && Time.frameCount > frame && Time.time >= resumeAt; } }

		internal void step()
		{
			done = !routine.MoveNext();
			frame = Time.frameCount;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Time.time + (wait != null ? wait.seconds : 0f);
		}
	}

	/// <summary>
	/// Position, rotation and scale, local to the parent; the world values follow the chain.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Setting the parent keeps the world position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = p;
				rotation = r;
			}
		}

		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

		/// <summary>
		/// A position that is not finite is refused with a log line, and the old one kept.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set
			{
				if (!float.IsFinite(value.x) || !float.IsFinite(value.y) || !float.IsFinite(value.z))
				{
					Debug.Log("transform.position assign attempt for '" + name + "' is not valid. Input position is { " + value.x + ", " + value.y + ", " + value.z + " }.");
					return;
				}
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), s = parentTransform.lossyScale;
				localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			if (relativeTo == Space.Self)
			{
				localRotation = localRotation * Quaternion.Euler(eulers);
			}
			else
			{
				rotation = Quaternion.Euler(eulers) * rotation;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
		}

		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}

		public void Translate(Vector3 translation)
		{
			position = position + TransformDirection(translation);
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude > 0f)
			{
				rotation = Quaternion.LookRotation(direction);
			}
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
