// Stand-in for Unity UI's Button.
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Button : Component {
	public UnityEvent onClick = new ();
}
