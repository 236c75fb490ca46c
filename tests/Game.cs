/*
 * Shared harness that runs the local API server once on a background thread, serializes all tests
 * and rebuilds the game for each start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Game {
	public static string server = "http://127.0.0.1:18765/";
	public static StringWriter log;

	static Game () {
		new Thread (() => ApiServer.Main (new [] { server })) { IsBackground = true }.Start ();
		// Gives the server a second to begin listening before any test calls it.
		Thread.Sleep (1000);
	}

	/// <summary>
	/// Returns the new temp path, so passing it to Start again acts like restarting on saved data.
	/// </summary>
	public static string NewData () => Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;

	public static unsafe void Start (string data) {
		// Statics as at first; reflection won't run a type initializer again.
		foreach (Type type in typeof (MainMenuManager).Assembly.GetTypes ().Concat (typeof (GameObject).Assembly.GetTypes ())) {
			// Readonly and const fields are skipped; value-type fields get their default and
			// others null before the initializer runs again.
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where (f => !f.IsInitOnly && !f.IsLiteral))
				field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
			if (type.TypeInitializer != null)
				((delegate*<void>) type.TypeInitializer.MethodHandle.GetFunctionPointer ()) ();
		}
		// A fresh writer per start lets tests assert on only this run's console output.
		log = new ();
		Console.SetOut (log);
		Program.Build (server, data, "com.example.mainmenu");
		PlayerLoop.Frame ();
	}

	public static void Click (string name) {
		Program.Click (name);
		PlayerLoop.Run (0.5f);
	}

	public static string Text (string name) => GameObject.Find (name).GetComponent<Text> ().text;
}
