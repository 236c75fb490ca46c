// Stand-in for Unity's MonoBehaviour.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Component {
	internal bool started;

	/// <summary>
	/// Returns nothing, unlike Unity, which returns a Coroutine.
	/// </summary>
	public void StartCoroutine (IEnumerator routine) => PlayerLoop.StartCoroutine (routine);

	internal void Message (string name, params object[] args) {
		GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
	}
}
