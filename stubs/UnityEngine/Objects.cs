// Stand-in for the Unity engine's object model (not Unity): objects, game objects, components,
// scripts and transforms, with only the members the game's scripts use. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		internal virtual bool gone { get { return destroyed; } }

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A copy of a game object and all below it, named "NAME(Clone)".</summary>
		public static Object Instantiate(Object original)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			return copy;
		}

		/// <summary>Removes a game object with all below it, or a component, at the end of the
		/// frame, or after the given seconds.</summary>
		public static void Destroy(Object obj, float seconds = 0f) { Engine.DestroyLater(obj, seconds); }
		public static void DestroyObject(Object obj) { Destroy(obj); }

		public static Object FindObjectOfType(Type type)
		{
			return Engine.Live().SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.gone, bNull = b is null || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>The first active game object of that name in the scene.</summary>
		public static GameObject Find(string name)
		{
			return Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => c != transform && !c.destroyed))
			{
				Component dup = c.Duplicate();
				dup.gameObject = copy;
				copy.components.Add(dup);
			}
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool gone { get { return destroyed || gameObject.destroyed; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Camera camera { get { return gameObject.camera; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }

		internal virtual Component Duplicate() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Base of the scripts. The engine calls their Start, Update, OnGUI and
	/// OnCollisionEnter by name, private or not.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();

		internal override Component Duplicate()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Duplicate();
			copy.timers = new List<KeyValuePair<float, Action>>();
			copy.started = false;
			return copy;
		}

		public static void print(object message) { Console.Error.WriteLine(message); }

		/// <summary>Calls the named method on this script after the given seconds.</summary>
		public void Invoke(string methodName, float time)
		{
			timers.Add(new KeyValuePair<float, Action>(Time.time + time, () => Call(methodName)));
		}

		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Call(methodName)); }

		/// <summary>Runs the routine to its first yield now; a WaitForSeconds resumes it that much
		/// later, anything else on the next frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			float due = Time.time + (wait != null ? wait.seconds : 0.0001f);
			timers.Add(new KeyValuePair<float, Action>(due, () => StartCoroutine(routine)));
		}

		internal object Call(string methodName, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(this, m.GetParameters().Length == args.Length ? args : new object[0]);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Setting the parent keeps the world position, where the parent's scale allows it,
		/// and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		/// <summary>The parent's position plus its rotation applied to the local position scaled by
		/// the parent's world scale; on a zero scale axis the local coordinate is 0.</summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Scale(localPosition, parentTransform.lossyScale); }
			set
			{
				localPosition = parentTransform == null ? value
					: Unscale(Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale);
			}
		}

		/// <summary>The world scale: this scale times the parents', axis by axis.</summary>
		internal Vector3 lossyScale { get { return parentTransform == null ? localScale : Scale(localScale, parentTransform.lossyScale); } }

		static Vector3 Scale(Vector3 v, Vector3 s) { return new Vector3(v.x * s.x, v.y * s.y, v.z * s.z); }
		static Vector3 Unscale(Vector3 v, Vector3 s)
		{
			return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		/// <summary>The direct child of that name, active or not.</summary>
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - position); }
		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }
	}
}
