// Stand-in for the Unity player's frame loop.
using System.Collections;

namespace UnityEngine;

public class PlayerLoop {
	static List<Action> later = new ();
	static List<IEnumerator> routines = new ();

	public static void Later (Action action) => later.Add (action);

	public static void StartCoroutine (IEnumerator routine) {
		if (routine.MoveNext ())
			routines.Add (routine);
	}

	public static void Frame () {
		List<Action> actions = later;
		later = new ();
		List<IEnumerator> running = routines.ToList ();
		actions.ForEach (action => action ());
		foreach (MonoBehaviour behaviour in Behaviours ().Where (b => b.gameObject.activeInHierarchy)) {
			if (!behaviour.started) {
				behaviour.started = true;
				behaviour.Message ("Start");
			}
			behaviour.Message ("Update");
		}
		foreach (IEnumerator routine in running) {
			// The frame waits for a download to end.
			while (routine.Current is WWW www && !www.isDone)
				Thread.Sleep (1);
			if (!routine.MoveNext ())
				routines.Remove (routine);
		}
		// Time advances by a fixed deltaTime each frame, unlike Unity, which measures real frame
		// time.
		Time.timeSinceLevelLoad += Time.deltaTime;
	}

	public static void Run (float seconds) {
		float end = Time.timeSinceLevelLoad + seconds;
		while (Time.timeSinceLevelLoad < end)
			Frame ();
	}

	public static void Pause (bool paused) => Behaviours ().ForEach (b => b.Message ("OnApplicationPause", paused));

	static List<MonoBehaviour> Behaviours () => GameObject.all.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
}
