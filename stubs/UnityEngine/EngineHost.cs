// Stand-in for the Unity engine's player loop (not Unity's code): the host side that the example
// and the tests drive. It runs frames, clicks objects, feeds one frame of mouse or touch input and
// resets the whole run.
using System.Collections.Generic;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class EngineHost
	{
		static bool pressed;

		// One frame: Awake then Start for behaviours new to the scene (again for those that these
		// add), Update, due Invokes, FixedUpdate with the bodies' moves, LateUpdate, and OnGUI
		// for each GUI event: the layout, the mouse button going down or up, and the repaint.
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours ().FindAll (b => !b.started)).Count > 0) {
				fresh.ForEach (b => b.Call ("Awake"));
				fresh.ForEach (b => {
					b.started = true;
					b.Call ("Start");
				});
			}
			Send ("Update");
			RunDueInvokes ();
			foreach (GameObject gameObject in GameObject.scene.ToArray ()) {
				Animation animation = gameObject.GetComponent<Animation> ();
				Rigidbody body = gameObject.GetComponent<Rigidbody> ();
				if (animation != null) {
					animation.Advance (Time.deltaTime);
				}
				if (body != null && !body.isKinematic) {
					gameObject.transform.position += body.velocity * Time.deltaTime;
				}
			}
			Send ("FixedUpdate");
			Send ("LateUpdate");
			Gui (EventType.Layout);
			if (Input.down) {
				Gui (EventType.MouseDown);
			}
			if (Input.up) {
				Gui (EventType.MouseUp);
			}
			Gui (EventType.Repaint);
			Input.lastMousePosition = Input.mousePosition;
			Input.up = pressed;
			Input.down = Input.held = pressed = false;
			Input.touches = new Touch[0];
		}

		// Frames of deltaTime until the given seconds have passed.
		public static void Run (float seconds, float deltaTime = 0.02f)
		{
			for (float t = deltaTime / 2f; t < seconds; t += deltaTime) {
				Frame (deltaTime);
			}
		}

		// A click on the object's collider: OnMouseDown on its behaviours.
		public static void Click (GameObject gameObject)
		{
			gameObject.SendMessage ("OnMouseDown");
		}

		// The left button goes down at this screen point in the next frame and up in the one after.
		public static void Press (Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.down = Input.held = pressed = true;
		}

		// These touches are seen in the next frame.
		public static void Touch (params Touch[] touches)
		{
			Input.touches = touches;
		}

		// Empties the scene and the pending invokes, and restarts time, input, saved preferences,
		// the loaded level, the screen size and the plug-in stand-ins.
		public static void Reset ()
		{
			GameObject.scene.Clear ();
			MonoBehaviour.invokes.Clear ();
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Input.mousePosition = Input.lastMousePosition = new Vector3 ();
			Input.down = Input.held = Input.up = pressed = false;
			Input.touches = new Touch[0];
			PlayerPrefs.DeleteAll ();
			Application.loadedLevelName = "";
			Screen.width = 1280;
			Screen.height = 800;
			Advertisement.Reset ();
			Prime31.GoogleIAB.Reset ();
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject gameObject in GameObject.scene.ToArray ()) {
				if (gameObject.activeInHierarchy) {
					foreach (Component component in gameObject.components) {
						MonoBehaviour behaviour = component as MonoBehaviour;
						if (behaviour != null && behaviour.enabled) {
							behaviours.Add (behaviour);
						}
					}
				}
			}
			return behaviours;
		}

		// Each started behaviour that is still in the scene, active and enabled when its turn comes.
		static void Send (string methodName)
		{
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				if (behaviour.started && behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					behaviour.Call (methodName);
				}
			}
		}

		static void Gui (EventType type)
		{
			Event.current.type = type;
			Send ("OnGUI");
		}

		static void RunDueInvokes ()
		{
			List<(MonoBehaviour target, string method, float due, float rate)> invokes = MonoBehaviour.invokes;
			for (int i = 0; i < invokes.Count; i++) {
				var call = invokes [i];
				if (!call.target) {
					invokes.RemoveAt (i--);
				} else if (call.due <= Time.time) {
					if (call.rate > 0f) {
						invokes [i] = (call.target, call.method, call.due + call.rate, call.rate);
					} else {
						invokes.RemoveAt (i--);
					}
					call.target.Call (call.method);
				}
			}
		}
	}
}
