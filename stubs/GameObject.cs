// Stand-in for Unity's GameObject.

namespace UnityEngine;

public class GameObject {
	public static List<GameObject> all = new ();
	public string name;
	public Transform transform;
	public List<Component> components = new ();
	bool active = true;

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform> ();
		all.Add (this);
	}

	public bool activeSelf => active;
	public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public static GameObject Find (string name) => all.FirstOrDefault (g => g.name == name && g.activeInHierarchy);

	public void SetActive (bool value) {
		if (active == value)
			return;
		active = value;
		// No OnDisable is ever sent, unlike Unity.
		if (activeInHierarchy)
			Enable (transform);
	}

	static void Enable (Transform t) {
		if (!t.gameObject.activeSelf)
			return;
		foreach (MonoBehaviour behaviour in t.gameObject.components.OfType<MonoBehaviour> ().ToList ())
			behaviour.Message ("OnEnable");
		foreach (Transform child in t)
			Enable (child);
	}

	public T AddComponent<T> () where T : Component, new () {
		T component = new T { gameObject = this };
		components.Add (component);
		if (component is MonoBehaviour behaviour) {
			// Awake runs even on an inactive object, unlike Unity, which waits until the object is
			// activated.
			behaviour.Message ("Awake");
			if (activeInHierarchy)
				behaviour.Message ("OnEnable");
		}
		return component;
	}

	public static void Destroy (GameObject g) {
		all.Remove (g);
		foreach (MonoBehaviour behaviour in g.components.OfType<MonoBehaviour> ())
			behaviour.Message ("OnDestroy");
	}

	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
}
