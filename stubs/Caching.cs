// Stand-in for Unity's Caching.
namespace UnityEngine;

public class Caching {
	public static bool ready = true;
}
