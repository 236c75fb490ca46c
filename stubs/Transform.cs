// Stand-in for Unity's Transform.
using System.Collections;

namespace UnityEngine;

public class Transform : Component, IEnumerable {
	public Transform parent;
	List<Transform> children = new ();

	public void SetParent (Transform newParent) {
		parent = newParent;
		// Leaves the old parent's child list unchanged, unlike Unity.
		newParent.children.Add (this);
	}

	public IEnumerator GetEnumerator () => children.GetEnumerator ();
}
