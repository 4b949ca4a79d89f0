// A plain stand-in for the Unity engine: objects, components and scripts, with only what the game's scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only GameObjects can be copied: the cast throws for a component, which Unity's
			// Instantiate also accepts.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			foreach (Component c in source.GetComponents<Component>())
				if (!(c is Transform))
					copy.Add((Component)c.MemberwiseClone());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj)
		{
			// Only whole GameObjects: the cast throws for a component, which Unity's Destroy would
			// remove on its own.
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message)
		{
			System.Console.Error.WriteLine(message);
		}

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating(methodName, time, -1);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, time = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add (Component c)
		{
			c.gameObject = this;
			if (c is MonoBehaviour m)
				m.started = false;
			components.Add(c);
			// Awake is sent at once even on an inactive object, whereas Unity waits until the
			// object is first activated.
			Engine.Send(c, "Awake", null);
			return c;
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in GetComponents<Component>())
				Engine.Send(c, methodName, value);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Translate (Vector3 translation)
		{
			position += rotation * translation;
		}
	}
}
