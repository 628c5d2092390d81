// A plain stand-in for the Unity engine's player loop. The host (example/) declares the scenes,
// loads the first one and runs it a frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		/// <summary>
		/// The build's scenes by name, each a builder that creates its objects.
		/// </summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		/// <summary>
		/// The labels that OnGUI drew in the last frame.
		/// </summary>
		public static readonly List<GUILabel> Labels = new List<GUILabel>();

		public static bool IsQuitting;

		internal static readonly List<GameObject> s_Objects = new List<GameObject>();

		internal static string s_PendingLevel;

		private static readonly List<(IEnumerator routine, double resumeAt)> s_Coroutines = new List<(IEnumerator, double)>();

		private static int s_Frame;

		public static void Log(string message)
		{
			Console.WriteLine(message);
		}

		public static void Load(string level)
		{
			s_Objects.Clear();
			s_Coroutines.Clear();
			Labels.Clear();
			Physics.Reset();
			Application.loadedLevelName = level;
			Log("scene " + level + " loaded");
			Scenes[level]();
		}

		/// <summary>
		/// Runs one frame with these inputs held; firstFrame is true on the first frame of the hold.
		/// </summary>
		public static void Frame(string[] held, bool firstFrame)
		{
			Input.Hold(held, firstFrame);
			s_Frame++;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.m_Started)
				{
					behaviour.m_Started = true;
					Call(behaviour, "Start", null);
				}
			}
			Broadcast("FixedUpdate");
			Physics.Step();
			Broadcast("Update");
			foreach ((IEnumerator routine, double resumeAt) coroutine in s_Coroutines.ToArray())
			{
				if (coroutine.resumeAt <= Now() + 0.0001)
				{
					s_Coroutines.Remove(coroutine);
					Resume(coroutine.routine);
				}
			}
			Labels.Clear();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				GUI.color = Color.white;
				Call(behaviour, "OnGUI", null);
			}
			s_Objects.RemoveAll(gameObject => gameObject.m_Destroyed);
			if (s_PendingLevel != null)
			{
				string level = s_PendingLevel;
				s_PendingLevel = null;
				Load(level);
			}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				s_Coroutines.Add((routine, Now() + (wait == null ? 0f : wait.m_Seconds)));
			}
		}

		/// <summary>
		/// Calls the message on each script of the object, with the argument where it takes one.
		/// </summary>
		internal static void Send(GameObject gameObject, string message, object argument)
		{
			foreach (Component component in gameObject.m_Components.ToArray())
			{
				if (component is MonoBehaviour)
				{
					Call((MonoBehaviour)component, message, argument);
				}
			}
		}

		private static double Now()
		{
			return s_Frame * (double)FrameTime;
		}

		private static void Broadcast(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				Call(behaviour, message, null);
			}
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in s_Objects.ToArray())
			{
				foreach (Component component in gameObject.m_Components)
				{
					if (component is MonoBehaviour)
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			return behaviours;
		}

		private static void Call(MonoBehaviour behaviour, string message, object argument)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { argument };
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			}
		}
	}
}
