// Stand-in for Unity's player loop: the frame driver that the host and the tests run, with Start,
// Update and coroutines. Not Unity: only what the scripts, the host and the tests call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public Component owner;
			public IEnumerator steps;
			public int frame;
			public double time;
			public bool done;
		}

		static List<Routine> routines = new List<Routine>();
		static int frameCount;
		public static double time { get; private set; }

		// One frame of that many seconds: Start where it has not run yet, Update, then the coroutines due.
		public static void Frame(float seconds)
		{
			time += seconds;
			frameCount++;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in GameObject.all.ToArray()) {
				if (gameObject.live) {
					foreach (Component component in gameObject.components) {
						if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.gameObject.live && !behaviour.started) {
					behaviour.started = true;
					behaviour.Message("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.gameObject.live && behaviour.started) behaviour.Message("Update");
			}
			foreach (Routine routine in routines.ToArray()) {
				// A little slack, so that frames that add up to the wait are not lost to rounding.
				if (!routine.done && frameCount >= routine.frame && time >= routine.time - 1e-4) Step(routine);
			}
			routines.RemoveAll(r => r.done);
			Input.EndFrame();
		}

		// Forgets every object, coroutine and input, as a new start of the player.
		public static void Reset()
		{
			GameObject.all.Clear();
			routines.Clear();
			time = 0;
			frameCount = 0;
			Input.Reset();
			Application.hasQuit = false;
		}

		internal static void StartCoroutine(Component owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		internal static void StopCoroutines(Component owner)
		{
			foreach (Routine routine in routines) {
				if (routine.owner == owner) routine.done = true;
			}
		}

		static void Step(Routine routine)
		{
			if (!routine.steps.MoveNext()) {
				routine.done = true;
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.frame = frameCount + 1;
			routine.time = wait == null ? 0 : time + wait.seconds;
		}
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForFixedUpdate : YieldInstruction
	{
	}
}
