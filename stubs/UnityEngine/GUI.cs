// Stand-in for the Unity engine (the host; no registry serves it): input, events and the immediate-mode GUI,
// which records what is drawn for the host's screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Backspace, Return, Space, UpArrow, DownArrow, RightArrow, LeftArrow, PageUp, PageDown }

	public enum EventType { KeyDown, Repaint }

	public class Event
	{
		public EventType type;
		public KeyCode keyCode;
		public char character;

		public static Event current = new Event { type = EventType.Repaint };
	}

	// The host sets the state of each frame (Engine.Frame).
	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
		internal static bool mouse, mouseBefore;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
		public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKeyDown(key);
		public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && heldBefore.Contains(key);
		public static bool GetMouseButton(int button) => button == 0 && mouse;
		public static bool GetMouseButtonUp(int button) => button == 0 && !mouse && mouseBefore;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 978 by 550 here; Unity reports the real screen or window size.
		/// </summary>
		public static int width => 978;
		public static int height => 550;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();

		// A style named in the skin; the stand-in draws no styles, so any name will do.
		public static implicit operator GUIStyle(string name) => new GUIStyle();
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		internal static string nextControlName, focusedControl;

		/// <summary>
		/// Groups do nothing here; in Unity, controls inside a group are positioned and clipped
		/// relative to it.
		/// </summary>
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }

		public static void Label(Rect position, string text) => Draw("label " + text);
		public static void Label(Rect position, string text, GUIStyle style) => Draw("label " + text);
		public static void Box(Rect position, string text) => Draw("box " + text);

		// The focused field takes the typed characters, up to maxLength, and Backspace.
		public static string TextField(Rect position, string text, int maxLength)
		{
			Event e = Event.current;
			if (nextControlName != null && nextControlName == focusedControl && e.type == EventType.KeyDown)
			{
				if (e.keyCode == KeyCode.Backspace && text.Length > 0)
					text = text.Substring(0, text.Length - 1);
				else if (e.character != '\0' && !char.IsControl(e.character) && text.Length < maxLength)
					text += e.character;
			}
			Draw("field " + text);
			return text;
		}

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) => TextField(position, text, maxLength);

		/// <summary>
		/// This only clamps the value and draws nothing; Unity's scrollbar also draws itself and
		/// returns the value the user drags to.
		/// </summary>
		public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue)
		{
			nextControlName = null;
			return Math.Clamp(value, topValue, bottomValue - size);
		}

		public static void SetNextControlName(string name) => nextControlName = name;
		public static string GetNameOfFocusedControl() => focusedControl ?? "";
		public static void FocusControl(string name) => focusedControl = name;

		static void Draw(string control)
		{
			Engine.Drawn.Add(control);
			nextControlName = null;
		}
	}
}
