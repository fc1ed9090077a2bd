// Stand-in for Unity's Input: the keys, mouse buttons and mouse position that the host sets for a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		Alpha1 = 49
	}

	public static class Input
	{
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static bool[] buttons = new bool[3];
		static bool[] pressed = new bool[3];
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButton(int button) { return buttons[button]; }
		public static bool GetMouseButtonDown(int button) { return pressed[button]; }

		public static void SetKey(KeyCode key, bool held)
		{
			if (held) keys.Add(key); else keys.Remove(key);
		}

		// A button that goes down counts as pressed until the end of the next frame.
		public static void SetMouseButton(int button, bool held)
		{
			pressed[button] = held && !buttons[button];
			buttons[button] = held;
		}

		internal static void EndFrame()
		{
			Array.Clear(pressed);
		}

		internal static void Reset()
		{
			keys.Clear();
			Array.Clear(buttons);
			Array.Clear(pressed);
			mousePosition = new Vector3();
		}
	}
}
