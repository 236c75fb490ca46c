// Stand-in for Unity's Debug.
namespace UnityEngine;

public class Debug {
	public static void Log (object message) => System.Console.WriteLine (message);
}
