// Stand-in for the Unity engine, not the engine: input, screen, time, GUI and random numbers, as the host sets them.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
		public static string mouseButtons = "";
		internal static string lastButtons = "";
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetMouseButton(int button) => mouseButtons.Contains(button.ToString());

		public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && !lastButtons.Contains(button.ToString());

		/// <summary>
		/// An axis with no entry gives 0 here; Unity throws an ArgumentException for an axis that
		/// is not set up.
		/// </summary>
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		public static float deltaTime, time, fixedDeltaTime = 0.02f;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class GUI
	{
		public static string text;

		/// <summary>
		/// Only stores the text; nothing is drawn.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { GUI.text = text; }
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color red => new Color { r = 1, a = 1 };
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
}
