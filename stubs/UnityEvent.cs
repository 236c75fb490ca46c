// Stand-in for Unity's UnityEvent.

namespace UnityEngine.Events;

public delegate void UnityAction ();

public class UnityEvent {
	List<UnityAction> listeners = new ();

	public void AddListener (UnityAction call) => listeners.Add (call);
	public void Invoke () => listeners.ToList ().ForEach (call => call ());
}
