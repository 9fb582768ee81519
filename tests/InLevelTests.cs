/*
 * Drives the in-level and screen-fit scripts through engine frames and checks what they leave
 * behind: the level countdown and its failure screen, the task label, the shooter, the follow
 * camera, the sound toggle, swipe bounds, the theme intro, the walker and two sprite fitters. Each
 * test builds objects with the SceneTest helpers on a fresh engine run and sets the PlayerPrefs
 * keys or fields the script reads. It then advances time with Frame or Run before asserting.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Jobs 11 to 20: the in-level and screen-fit scripts.
public class InLevelTests : SceneTest
{
	/// <summary>
	/// Sets currentlevel only for a positive level, so level 0 runs the timer with the key unset;
	/// one 0.02 s frame runs so start-up code is done when the caller asserts.
	/// </summary>
	TimeManager Timer (int level)
	{
		if (level > 0) {
			PlayerPrefs.SetInt ("currentlevel", level);
		}
		Add<GameManager> ("GameManager");
		Add<GUIText> ("TimerText");
		TimeManager timer = Add<TimeManager> ("Timer");
		timer._levelFail = At ("Level failed");
		EngineHost.Frame (0.02f);
		return timer;
	}

	[Theory]
	[InlineData (3, 45f)]
	[InlineData (0, 500f)]
	public void TimerStartsFromTheLevelsSeconds (int level, float seconds)
	{
		Timer (level);
		// Level 3 expects 45 s and an unset level 500 s, each less the 0.02 s frame Timer ran:
		// 44.98 and 499.98.
		Assert.Equal (seconds - 0.02f, TimeManager.guiTime, 3);
	}

	[Fact]
	public void TimerCountsDownHoldsForHelpAndFailsTheLevelOnce ()
	{
		PlayerPrefs.SetInt ("Attack", 1);
		TimeManager timer = Timer (1);
		// A click adds GUI events to its frames and takes no more time off.
		EngineHost.Press (new Vector3 ());
		// Elapsed time is now 0.02 + 4.48 = 4.5 s; the 10.5 s asserted below puts level 1's start
		// at 15 s, shown on the label as 00:10.
		EngineHost.Run (4.48f);
		Assert.Equal ("00:10", GameObject.Find ("TimerText").GetComponent<GUIText> ().text);
		// While HelpShowing is "true" the countdown holds, so three more seconds leave 10.5.
		PlayerPrefs.SetString ("HelpShowing", "true");
		EngineHost.Run (3f);
		Assert.Equal (10.5f, TimeManager.guiTime, 3);
		PlayerPrefs.SetString ("HelpShowing", "false");
		Assert.False (timer._levelFail.activeInHierarchy);
		// Eleven seconds exceed the 10.5 left: the time stops at 0, Attack is reset, the fail
		// screen shows and timeScale is set to 0.
		EngineHost.Run (11f);
		Assert.Equal (0f, TimeManager.guiTime);
		Assert.Equal (0, PlayerPrefs.GetInt ("Attack"));
		Assert.True (timer._levelFail.activeInHierarchy);
		Assert.Equal (0f, Time.timeScale);
		// Hiding the fail screen and running on checks it isn't raised again.
		timer._levelFail.SetActive (false);
		EngineHost.Run (1f);
		Assert.False (timer._levelFail.activeInHierarchy);
	}

	[Theory]
	[InlineData (3, "Task : \n Collect 5 RINGS . \n Time Limit : 2 Min")]
	[InlineData (12, "")]
	public void TaskTextShowsTheCurrentLevelsTask (int level, string task)
	{
		PlayerPrefs.SetInt ("currentlevel", level);
		Add<GameManager> ("GameManager");
		GUIText text = Add<GUIText> ("Task");
		text.gameObject.AddComponent<TaskTextManager> ();
		EngineHost.Frame (0.02f);
		// Level 3 has a task string while level 12 leaves the label empty; the font size is set
		// either way.
		Assert.Equal (42, text.fontSize);
		Assert.Equal (task, text.text);
	}

	[Fact]
	public void ShooterFiresABulletAtTheTargetEachPlayOfItsClip ()
	{
		MainCamera ();
		// The target lies 10 units along +x from the shooter at the origin, so facing it is a yaw
		// of 90 degrees.
		At ("ShooterTarget", 10f);
		Shooter shooter = Add<Shooter> ("Shooter");
		shooter.SpawnPoint = At ("Spawn", 0f, 1f).transform;
		shooter.gameObject.AddComponent<Animation> ().clip = new AnimationClip { name = "Shoot", length = 2f };
		// Console output is captured to find the gunshot sound's log line and restored in finally,
		// so a failing assert can't leave it redirected.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			// At 1.2 s into the 2 s clip no bullet exists; by 1.3 s one has spawned past x = 0 and
			// is moving along +x.
			EngineHost.Run (1.2f);
			Assert.Equal (90f, shooter.transform.eulerAngles.y, 3);
			Assert.Null (GameObject.Find ("Bullet(Clone)"));
			EngineHost.Run (0.1f);
			GameObject bullet = GameObject.Find ("Bullet(Clone)");
			Assert.True (bullet.transform.position.x > 0f);
			Assert.True (bullet.GetComponent<Rigidbody> ().velocity.x > 0f);
			Assert.Contains ("PlayClipAtPoint Gun", log.ToString ());
			EngineHost.Run (1f);
			Assert.Null (GameObject.Find ("Bullet(Clone)"));
			EngineHost.Run (2.5f);
			Assert.True (GameObject.Find ("Bullet(Clone)"));
			// With its target gone the shooter stops firing.
			UnityEngine.Object.Destroy (GameObject.Find ("ShooterTarget"));
			EngineHost.Run (4f);
			Assert.Null (GameObject.Find ("Bullet(Clone)"));
		} finally {
			Console.SetOut (console);
		}
	}

	[Fact]
	public void FollowCameraStaysBehindAndAboveTheTarget ()
	{
		// The target stands at x = 3 facing +x; the camera should settle 10 behind (x = -7) and 5
		// above, pitched down by atan(5 / 10) = 26.57 degrees.
		At ("CamLookAt", 3f).transform.eulerAngles = new Vector3 (0f, 90f, 0f);
		At ("NewCamPos");
		SmooothCamera follow = Add<SmooothCamera> ("Camera");
		EngineHost.Run (6f);
		Vector3 position = follow.transform.position;
		Assert.Equal (-7f, position.x, 2);
		Assert.Equal (5f, position.y, 2);
		Assert.Equal (0f, position.z, 2);
		Assert.Equal (90f, follow.transform.eulerAngles.y, 2);
		Assert.Equal (26.57f, follow.transform.eulerAngles.x, 1);
	}

	[Fact]
	public void SoundToggleSwitchesOffAndOn ()
	{
		AudioListener.volume = 0.5f;
		GUITexture button = Add<GUITexture> ("Sound");
		// The inset gives the texture a screen rect whose centre Tap presses.
		button.pixelInset = new Rect (0f, 0f, 100f, 100f);
		SoundOnOff toggle = button.gameObject.AddComponent<SoundOnOff> ();
		toggle.onTexture = new Texture ();
		toggle.OffTexture = new Texture ();
		EngineHost.Frame (0.02f);
		Assert.Equal ("On", PlayerPrefs.GetString ("Sound"));
		Assert.Equal (1f, AudioListener.volume);
		Assert.Same (toggle.onTexture, button.texture);
		Tap (button);
		Assert.Equal ("Off", PlayerPrefs.GetString ("Sound"));
		Assert.Equal (0f, AudioListener.volume);
		Assert.Same (toggle.OffTexture, button.texture);
		Tap (button);
		Assert.Equal ("On", PlayerPrefs.GetString ("Sound"));
		Assert.Same (toggle.onTexture, button.texture);
	}

	// Starting at _max (0), a drag moves the target by delta x dt x kk_speed (2), within [-10, 0].
	[Theory]
	[InlineData (-100f, -4f)]
	[InlineData (-1000f, -10f)]
	[InlineData (1000f, 0f)]
	public void SwipeDragsWithinItsBounds (float drag, float settled)
	{
		SwipeScript swipe = At ("Strip", 5f).AddComponent<SwipeScript> ();
		swipe._min = -10f;
		swipe.horizontal = true;
		EngineHost.Frame (0.02f);
		// Worked through: -100 x 0.02 x 2 = -4; -1000 gives -40, held at -10; +1000 gives +40,
		// held at 0.
		EngineHost.Touch (new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (drag, 0f) });
		EngineHost.Frame (0.02f);
		EngineHost.Run (5f);
		Assert.Equal (settled, swipe.transform.position.x, 3);
	}

	[Fact]
	public void ThemeChooserSlidesItsButtonsIn ()
	{
		Themeselnew intro = Add<Themeselnew> ("Themes");
		intro.surface = At ("Surface");
		intro.underwater = At ("Underwater");
		intro.homebtn = At ("Home");
		intro.moregamesbtn = At ("More games");
		EngineHost.Frame (0.02f);
		Assert.Equal (15f, intro.surface.transform.localPosition.x);
		EngineHost.Run (0.5f);
		// Buttons start 15 units right and slide in one after another: at 0.5 s the surface button
		// has moved but more-games hasn't; all reach 0 by 2 s.
		Assert.True (intro.surface.transform.localPosition.x < 15f);
		Assert.Equal (15f, intro.moregamesbtn.transform.localPosition.x);
		EngineHost.Run (1.5f);
		foreach (GameObject button in new[] { intro.surface, intro.underwater, intro.homebtn, intro.moregamesbtn }) {
			Assert.Equal (0f, button.transform.localPosition.x);
		}
	}

	[Fact]
	public void WalkerPacesBetweenItsTwoPoints ()
	{
		Walk walker = Add<Walk> ("Walker");
		walker.Pos1 = At ("Pos1").transform;
		walker.Pos2 = At ("Pos2", 2f).transform;
		// Pos1 at x = 0 and Pos2 at x = 2 give one unit per second: at 1 s halfway facing +x (yaw
		// 90); at 2.5 s back half a unit from Pos2, facing -x (yaw 270).
		EngineHost.Run (1f);
		Assert.Equal (1f, walker.transform.position.x, 3);
		Assert.Equal (90f, walker.transform.eulerAngles.y, 3);
		EngineHost.Run (1.5f);
		Assert.Equal (1.5f, walker.transform.position.x, 3);
		Assert.Equal (270f, walker.transform.eulerAngles.y, 3);
	}

	// A 2 x 1 sprite under a 16 x 10 view: kept in aspect it covers the height, stretched it fills.
	[Theory]
	[InlineData (true, 10f, 10f)]
	[InlineData (false, 8f, 10f)]
	public void SpriteFillsTheCameraView (bool keepAspect, float x, float y)
	{
		Camera camera = MainCamera ();
		AutoStretchSprite fill = At ("Background").AddComponent<AutoStretchSprite> ();
		// A 200 x 100 pixel rect at 100 pixels per unit is 2 x 1 units: height needs 10 / 1 = 10,
		// stretched width 16 / 2 = 8.
		fill.gameObject.AddComponent<SpriteRenderer> ().sprite = new Sprite (new Rect (0f, 0f, 200f, 100f), 100f);
		fill.KeepAspectRatio = keepAspect;
		EngineHost.Frame (0.02f);
		Assert.Equal (new Vector3 (x, y, 1f), fill.transform.localScale);
		// An orthographic size of 10 doubles the view, and the next frame doubles the scale, so
		// the fit is recomputed after start.
		camera.orthographicSize = 10f;
		EngineHost.Frame (0.02f);
		Assert.Equal (new Vector3 (2f * x, 2f * y, 1f), fill.transform.localScale);
	}

	[Fact]
	public void SpriteStretchesToTheCameraSize ()
	{
		MainCamera ();
		localscale stretch = Add<localscale> ("Stretch");
		stretch.spriteRenderer = At ("Sprite").AddComponent<SpriteRenderer> ();
		stretch.spriteRenderer.sprite = new Sprite (new Rect (0f, 0f, 200f, 100f), 100f);
		EngineHost.Frame (0.02f);
		// The same 2 x 1 sprite gets the stretched fit, 8 x 10, with z set to 0.
		Assert.Equal (new Vector3 (8f, 10f, 0f), stretch.spriteRenderer.transform.localScale);
	}
}
