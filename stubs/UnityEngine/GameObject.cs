// Stand-in for Unity's objects and components: activation with parents, Awake / OnEnable / OnDisable,
// and messages found by name, as the scripts use them. Not Unity: only what the scripts and host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Destroys at once, and only a GameObject, which is switched off and dropped from the
		/// object list; any other Object passed in is left as it is in this stub, unlike Unity,
		/// which also destroys components and waits for the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) {
				gameObject.SetActive(false);
				GameObject.all.Remove(gameObject);
			}
		}

		// No scene is ever loaded here, so every object lives on already.
		public static void DontDestroyOnLoad(Object obj)
		{
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject gameObject in GameObject.all) {
				if (gameObject.live) {
					foreach (Component component in gameObject.components) {
						if (type.IsInstanceOfType(component)) return component;
					}
				}
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		// The live state that the components were last told of.
		internal bool live = true;
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			all.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Refresh();
		}

		// Tells this object's components and then its children's of every change in their live state.
		internal void Refresh()
		{
			bool now = activeInHierarchy;
			if (now != live) {
				live = now;
				foreach (Component component in components.ToArray()) {
					if (now) {
						component.Enable();
					} else {
						component.Message("OnDisable");
						Engine.StopCoroutines(component);
					}
				}
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Refresh();
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (live) component.Enable();
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!live) return;
			bool received = false;
			foreach (Component component in components.ToArray()) received |= component.Message(methodName, value);
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject gameObject in all) {
				if (gameObject.live && gameObject.tag == tag) return gameObject;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		bool awoken;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal void Enable()
		{
			if (!awoken) {
				awoken = true;
				Message("Awake");
			}
			Message("OnEnable");
		}

		// Calls the method of that name on this component's class, private ones included.
		internal bool Message(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		/// <summary>
		/// A plain world position: moving a parent leaves its children where they are, unlike
		/// Unity, where children follow their parent.
		/// </summary>
		public Vector3 position;

		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				gameObject.Refresh();
			}
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public class Collider2D : Component
	{
	}
}
