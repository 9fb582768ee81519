// Stand-in for the Unity engine (not Unity's code): objects, game objects and components, with a
// flat scene (no parenting) that EngineHost runs frame by frame.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// False for null and for destroyed objects, as `if (!obj)` reads in Unity.
		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		// Clones a GameObject with its components; the clone joins the scene.
		public static Object Instantiate (Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)", true, false);
			foreach (Component component in source.components) {
				copy.Attach (component.CloneFor (copy));
			}
			return copy;
		}

		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) {
				GameObject.scene.Remove (gameObject);
				foreach (Component component in gameObject.components) {
					component.destroyed = true;
				}
			} else {
				((Component)obj).gameObject.components.Remove ((Component)obj);
			}
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";

		public GameObject (string name) : this (name, true, true)
		{
		}

		// A prefab (inScene false) is kept out of the scene; a clone brings its own Transform.
		internal GameObject (string name, bool inScene, bool withTransform)
		{
			this.name = name;
			if (withTransform) {
				AddComponent<Transform> ();
			}
			if (inScene) {
				scene.Add (this);
			}
		}

		public GameObject gameObject { get { return this; } }

		public Transform transform { get { return (Transform)components [0]; } }

		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		internal void Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			Attach (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		// Finds active objects only.
		public static GameObject Find (string name)
		{
			return scene.Find (o => o.active && o.name == name);
		}

		public static GameObject FindWithTag (string tag)
		{
			return scene.Find (o => o.active && o.tag == tag);
		}

		// Calls the named method, private too, on each of this object's behaviours that has it.
		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour behaviour in components.FindAll (c => c is MonoBehaviour)) {
				behaviour.Call (methodName);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component CloneFor (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Pending Invoke and InvokeRepeating calls; a rate of 0 runs once.
		internal static readonly List<(MonoBehaviour target, string method, float due, float rate)> invokes = new List<(MonoBehaviour, string, float, float)> ();
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			invokes.Add ((this, methodName, Time.time + time, 0f));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			invokes.Add ((this, methodName, Time.time + time, repeatRate));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal void Call (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method != null) {
				method.Invoke (this, null);
			}
		}
	}
}
