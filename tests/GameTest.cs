using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program anew on the engine stand-in, with the scene that the host builds.
public abstract class GameTest
{
	protected Scene scene;

	// A new start: no objects, the game's static state cleared; the saved prefs stay only when kept.
	protected void Start(int width = 640, int height = 960, bool keepPrefs = false)
	{
		Engine.Reset();
		if (!keepPrefs) PlayerPrefs.DeleteAll();
		foreach (System.Type type in typeof(GameController).Assembly.GetTypes()) {
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!field.IsLiteral) field.SetValue(null, null);
			}
		}
		scene = new Scene(width, height);
	}

	protected void Click(params string[] buttons)
	{
		foreach (string button in buttons) {
			scene.Click(button);
			scene.Frame();
		}
	}

	protected void NewGame()
	{
		Start();
		Click("StartButton", "yesbutton", "A1", "A2", "A3", "A4", "A5", "A6");
	}

	protected bool Live(string name)
	{
		return scene.objects[name].activeInHierarchy;
	}

	protected T Get<T>(string name) where T : Component
	{
		return scene.objects[name].GetComponent<T>();
	}
}
