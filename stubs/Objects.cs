// Stand-in for the Unity engine, not the engine: objects, components, scripts and the frame loop that the host runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Takes only a Component (a GameObject fails the cast) and copies its object's own
		/// components, not its children, where Unity clones the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component component = (Component)original;
			GameObject copy = new GameObject(component.name + "(Clone)");
			foreach (Component c in component.gameObject.components.Skip(1))
				copy.Add(c.Copy());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy.components[component.gameObject.components.IndexOf(component)];
		}
	}

	public class GameObject : Object
	{
		public string name;
		internal List<Component> components = new List<Component>();

		public Transform transform => (Transform)components[0];

		public GameObject(string name)
		{
			this.name = name;
			Add(new Transform());
			Scene.objects.Add(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType) => Add((Component)Activator.CreateInstance(componentType));

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string name => gameObject.name;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	/// <summary>
	/// Keeps only position and rotation; unlike Unity's Transform there is no scale.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.Euler(0, 0, 0);
		List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>
		/// Matches direct children by name only; Unity's Find also takes a slash-separated path.
		/// </summary>
		public Transform Find(string name) => children.Find(c => c.name == name);

		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force) { velocity = velocity + force * Time.fixedDeltaTime; }

		internal override Component Copy()
		{
			Rigidbody body = (Rigidbody)base.Copy();
			body.velocity = new Vector3();
			return body;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		List<(string method, float time, float rate)> invokes = new List<(string, float, float)>();

		public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add((methodName, Time.time + time, repeatRate)); }

		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		internal void RunInvokes()
		{
			for (int i = 0; i < invokes.Count; i++)
			{
				var invoke = invokes[i];
				if (invoke.time > Time.time)
					continue;
				Call(invoke.method);
				invoke.time += invoke.rate;
				invokes[i] = invoke;
			}
		}
	}

	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();

		public static void Clear()
		{
			objects.Clear();
			Time.time = 0;
			Input.mouseButtons = Input.lastButtons = "";
		}

		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				b.RunInvokes();
				b.Call("Update");
			}
			// Bodies just move at their velocity each frame, with no gravity, drag or collisions,
			// where a Unity Rigidbody falls under gravity by default.
			foreach (Rigidbody body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(body => body != null))
				body.transform.position = body.transform.position + body.velocity * deltaTime;
			GUI.text = null;
			foreach (MonoBehaviour b in Behaviours())
				b.Call("OnGUI");
			Time.time += deltaTime;
			Input.lastButtons = Input.mouseButtons;
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
	}
}
