// A plain stand-in for the Unity engine, not the engine: the members these scripts call, a scene of
// GameObjects, and the frame that the host runs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		public string name;
		public bool activeSelf = true;
		public bool kept;
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			component.Send("Awake");
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// One frame: Start once before a component's first Update, then Update, for each live, active object.
		public static void RunFrame()
		{
			Time.frameCount++;
			foreach (GameObject gameObject in scene.ToArray())
				foreach (MonoBehaviour component in gameObject.components)
				{
					if (!gameObject.activeSelf || !scene.Contains(gameObject)) break;
					if (!component.started)
					{
						component.started = true;
						component.Send("Start");
					}
					component.Send("Update");
				}
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;
		internal bool started;

		internal void Send(string message)
		{
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public static void Destroy(GameObject gameObject)
		{
			GameObject.scene.Remove(gameObject);
		}

		public static void DontDestroyOnLoad(GameObject gameObject)
		{
			gameObject.kept = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static int frameCount;
	}
}
