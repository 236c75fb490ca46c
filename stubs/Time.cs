// Stand-in for Unity's Time.
namespace UnityEngine;

public class Time {
	public static float deltaTime = 0.1f;
	public static float timeSinceLevelLoad;
}
