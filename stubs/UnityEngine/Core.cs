// Stand-in for the rest of Unity's engine that the scripts call: Vector3, Debug, Application, Resources.
using System;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// Set by Quit, for the host to end on.
		public static bool hasQuit;

		public static void Quit()
		{
			hasQuit = true;
		}
	}

	public static class Resources
	{
		// Any file Resources/<path>.* beside the program, as an audio clip: the only kind the scripts load.
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			return Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0 ? new AudioClip(path) : null;
		}
	}
}
