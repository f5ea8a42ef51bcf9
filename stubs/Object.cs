// Plain stand-in for the game engine (see README): scene objects and components, as src/ calls them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		/// <summary>False when null or destroyed, as the engine converts its objects.</summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		/// <summary>Takes the object (a GameObject with its components, or one component) out of the scene.</summary>
		public static void Destroy(Object obj)
		{
			// Takes effect at once, unlike Unity, which waits until the current frame's updates
			// end; for a GameObject only its own components are marked, and its children stay in
			// the scene, whereas Unity destroys them too.
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				foreach (Component component in gameObject.components)
					component.destroyed = true;
				Engine.objects.Remove(gameObject);
			}
			else if (obj is Component)
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Makes a new object with only a Transform and the same name, unlike Unity, which
			// copies the original with its components and children and adds "(Clone)" to the name.
			GameObject copy = new GameObject(original.name);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			// Awake waits for the next Engine.Frame here, whereas Unity calls it during
			// AddComponent.
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return Array.ConvertAll(GetComponentsInChildren(typeof(T)), c => (T)c);
		}

		/// <summary>The object's own components first, then its children's, depth-first.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = components.FindAll(type.IsInstanceOfType);
			foreach (Transform child in transform.children)
				found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		/// <summary>Calls the named method on each component, with or without the value as it is declared.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A name that no component has is ignored here, unlike Unity, which logs an error when
			// there is no receiver.
			foreach (Component component in components.ToArray())
			{
				foreach (System.Reflection.MethodInfo method in component.GetType().GetMethods(Engine.Flags))
				{
					if (method.Name != methodName || method.GetParameters().Length > 1)
						continue;
					object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
					Engine.Started(component, method.Invoke(component, args));
					break;
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public Light light { get { return GetComponent<Light>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return gameObject.GetComponentsInChildren(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine_Auto(System.Collections.IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		/// <summary>Runs the method of that name as a coroutine.</summary>
		public void StartCoroutine(string methodName)
		{
			Engine.Started(this, GetType().GetMethod(methodName, Engine.Flags, Type.EmptyTypes).Invoke(this, null));
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		private Quaternion stored = Quaternion.identity;

		/// <summary>
		/// Setting it moves only this object, unlike Unity, where children follow.
		/// </summary>
		public Vector3 position { get; set; }

		/// <summary>Stored normalised, each component divided by the length (identity when it is 0), as the engine does.</summary>
		public Quaternion rotation
		{
			get { return stored; }
			set
			{
				float length = (float)Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
				stored = length == 0 ? Quaternion.identity : new Quaternion(value.x / length, value.y / length, value.z / length, value.w / length);
			}
		}

		/// <summary>
		/// Same as the world rotation whatever the parent, unlike Unity, where it is relative to
		/// the parent.
		/// </summary>
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		/// <summary>Degrees, 0 to 360, in the engine's order (z, then x, then y).</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = stored;
				double x = Math.Asin(Math.Max(-1, Math.Min(1, -2 * (q.y * q.z - q.w * q.x))));
				double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
				double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
		}

		public Vector3 up { get { return stored * Vector3.up; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + stored * point;
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			return new Quaternion(-stored.x, -stored.y, -stored.z, stored.w) * (point - position);
		}

		/// <summary>Turns forward toward the target, keeping the world's up.</summary>
		public void LookAt(Transform target)
		{
			Vector3 f = (target.position - position).normalized;
			Vector3 r = Vector3.Cross(Vector3.up, f).normalized;
			Vector3 u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				rotation = new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			else if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				rotation = new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			else if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				rotation = new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			else
			{
				float s = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
				rotation = new Quaternion((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
			}
		}

		/// <summary>Turns by the angles in degrees about the object's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = stored * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		private static float Degrees(double radians)
		{
			double degrees = radians * 180 / Math.PI;
			return (float)(degrees < 0 ? degrees + 360 : degrees);
		}
	}
}
