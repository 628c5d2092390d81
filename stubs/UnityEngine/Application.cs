// A plain stand-in for the Unity engine: scene loading, quitting and input. The host sets what is
// held each frame.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Only Space and E exist here, while Unity's KeyCode has a member for every key.
	/// </summary>
	public enum KeyCode
	{
		Space,
		E
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Engine.s_PendingLevel = name;
		}

		public static bool CanStreamedLevelBeLoaded(string levelName)
		{
			return Engine.Scenes.ContainsKey(levelName);
		}

		public static void Quit()
		{
			Engine.IsQuitting = true;
			Engine.Log("quitting");
		}
	}

	public static class Input
	{
		private static string[] s_Held = new string[0];

		private static bool s_FirstFrame;

		internal static void Hold(string[] held, bool firstFrame)
		{
			s_Held = held;
			s_FirstFrame = firstFrame;
		}

		public static bool anyKeyDown
		{
			get { return s_FirstFrame && s_Held.Length > 0; }
		}

		public static float GetAxis(string axisName)
		{
			if (axisName == "Horizontal")
			{
				return Held("Right") - Held("Left");
			}
			return Held(axisName == "OneTriggers" ? "Trigger" : axisName);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return s_FirstFrame && GetButton(buttonName);
		}

		public static bool GetButton(string buttonName)
		{
			return Held(buttonName == "OneAButton" ? "A" : buttonName == "OneXButton" ? "X" : buttonName) > 0f;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_FirstFrame && GetKey(key);
		}

		public static bool GetKey(KeyCode key)
		{
			return Held(key.ToString()) > 0f;
		}

		private static float Held(string input)
		{
			return Array.IndexOf(s_Held, input) >= 0 ? 1f : 0f;
		}
	}
}
