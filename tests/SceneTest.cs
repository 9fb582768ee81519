using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each on a fresh run.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest ()
	{
		EngineHost.Reset ();
	}

	protected static GameObject At (string name, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject gameObject = new GameObject (name);
		gameObject.transform.position = new Vector3 (x, y, z);
		return gameObject;
	}

	protected static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	protected static Camera MainCamera ()
	{
		Camera camera = Add<Camera> ("Main Camera");
		camera.gameObject.tag = "MainCamera";
		return camera;
	}

	// What the inspector sets on a serialized private field.
	protected static void Wire (object target, string field, object value)
	{
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (target, value);
	}

	// A mouse click on a GUI element, seen in the next frame.
	protected static void Tap (GUITexture button)
	{
		Rect rect = button.GetScreenRect ();
		EngineHost.Press (new Vector3 (rect.x + rect.width / 2f, rect.y + rect.height / 2f));
		EngineHost.Frame (0.02f);
	}
}
