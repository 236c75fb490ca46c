// Stand-in for Unity's Mathf.
namespace UnityEngine;

public class Mathf {
	public static int FloorToInt (float f) => (int) System.Math.Floor (f);
}
