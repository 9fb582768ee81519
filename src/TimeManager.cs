using UnityEngine;

/// <summary>
/// Countdown that fails the level when guiTime reaches zero; state is static, so it lasts across
/// scenes until ResetTimer runs.
/// </summary>
public class TimeManager : MonoBehaviour {
/// <summary>
/// Set to the last started instance; Start also clears LevelFailed, which can be left true from an
/// earlier level.
/// </summary>
public static TimeManager instance;
	public GUISkin TimeSkin;
  private GUIStyle myStyle = new GUIStyle();
	GameObject GameM;
	GUIText TimerText;
public static bool isnotReset = true;
	
	public static bool LevelFailed;

		/// <summary>
		/// The start time.
		/// </summary>
		public  static float startTime;
		/// <summary>
		/// The rest seconds.
		/// </summary>
		public  static float restSeconds;
		/// <summary>
		/// The rounded rest seconds.
		/// </summary>
		public  static int roundedRestSeconds;
		/// <summary>
		/// The display seconds.
		/// </summary>
		int displaySeconds;
		int displayMinutes;
		/// <summary>
		/// The count down seconds.
		/// </summary>
		int countDownSeconds;
		
		public GameObject _levelFail;

		public static string text;
		Font myFont;

		bool start;
		float timePos;
		/// <summary>
		/// The gui time.
		/// </summary>
		public  static float guiTime;
		/// <summary>
		/// Set when the countdown stops for good.
		/// </summary>
		bool timerfalse;
		private void Start ()
		{
			_levelFail.gameObject.SetActive(false);
			LevelFailed=false;
			instance=this;
			ResetTimer();
			ControlFontSize(TimeSkin);
			GameM=GameObject.Find("GameManager");
			TimerText=GameObject.Find("TimerText").GetComponent<GUIText>();

		}

		private void Update ()
		{
		}
		/// <summary>
		/// Resets the timer.
		/// </summary>
		public static void ResetTimer ()
		{
				// Seconds available for the level number in GameManager._killnumber; any number
				// above 49 or below 1 gets 500.
				startTime = Time.time;	
				switch(GameManager._killnumber){
					case 1:
					guiTime = 15.0f;
					break;
					case 2:
					guiTime = 30.0f;
					break;
					case 3:
					guiTime = 45.0f;
					break;
					case 4:
					guiTime = 55.0f;
					break;
					case 5:
					guiTime = 65.0f;
					break;
					case 6:
					guiTime = 70.0f;
					break;
					case 7:
					guiTime = 80.0f;
					break;
					case 8:
					guiTime = 100.0f;
					break;
					case 9:
					guiTime = 115.0f;
					break;
					case 10:
					guiTime = 125.0f;
					break;
					case 11:
					guiTime = 135.0f;
					break;
					case 12:
					guiTime = 150.0f;
					break;
					case 13:
					guiTime = 160.0f;
					break;
					case 14:
					guiTime = 180.0f;
					break;
					case 15:
					guiTime = 200.0f;
					break;
					case 16:
					guiTime = 210.0f;
					break;
					case 17:
					guiTime = 230.0f;
					break;
					case 18:
					guiTime = 210.0f;
					break;
					case 19:
					guiTime = 200.0f;
					break;
					case 20:
					guiTime = 220.0f;
					break;
					case 21:
					guiTime = 80.0f;
					break;
					case 22:
					guiTime = 180.0f;
					break;
					case 23:
					guiTime = 120.0f;
					break;
					case 24:
					guiTime = 160.0f;
					break;
					case 25:
					guiTime = 260.0f;
					break;
					case 26:
					guiTime = 150.0f;
					break;
					case 27:
					guiTime = 230.0f;
					break;
					case 28:
					guiTime = 280.0f;
					break;
					case 29:
					guiTime = 130.0f;
					break;
					case 30:
					guiTime = 200.0f;
					break;
					case 31:
					guiTime = 220.0f;
					break;
					case 32:
					guiTime = 180.0f;
					break;
					case 33:
					guiTime = 140.0f;
					break;
					case 34:
					guiTime = 120.0f;
					break;
					case 35:
					guiTime = 100.0f;
					break;
					case 36:
					guiTime = 190.0f;
					break;
					case 37:
					guiTime = 220.0f;
					break;
					case 38:
					guiTime = 230.0f;
					break;
					case 39:
					guiTime = 130.0f;
					break;
					case 40:
					guiTime = 250.0f;
					break;
					case 41:
					guiTime = 280.0f;
					break;
					case 42:
					guiTime = 320.0f;
					break;
					case 43:
					guiTime = 360.0f;
					break;
					case 44:
					guiTime = 380.0f;
					break;
					case 45:
					guiTime = 400.0f;
					break;
					case 46:
					guiTime = 180.0f;
					break;
					case 47:
					guiTime = 100.0f;
					break;
					case 48:
					guiTime = 300.0f;
					break;
					case 49:
					guiTime = 280.0f;
					break;
					default:
					guiTime = 500.0f;
					break;
				}
		}
		
		void IncreaseTime ()
		{
			// Adds ten seconds to the countdown.
			guiTime += 10.0f;
		}
		
		/// <summary>
		/// Gets the text.
		/// </summary>
		/// <returns>The text.</returns>
		public string  GetTime ()
		{
			return text;
		}
		/// <summary>
		/// Gets the time float.
		/// </summary>
		/// <returns>The time float.</returns>
		public float GetTimeFloat()
		{
			return guiTime;
		}
		/// <summary>
		/// Stops the countdown.
		/// </summary>
		void TimerFalse()
		{
			timerfalse=true;
		}
		
		/// <summary>
		/// Update the hud.
		/// </summary>
		private void OnGUI ()
	{
			GUI.skin=TimeSkin;
			

			// The countdown stops while help is showing and stays stopped once timerfalse is set.
			if (!timerfalse && PlayerPrefs.GetString("HelpShowing")!="true") 
			{
				// Sets the timermanagers guitime to guitime minus delta time, once a frame on the
				// repaint event.
				if (Event.current.type == EventType.Repaint) {
					guiTime -= Time.deltaTime;
				}
				
				// countDownSeconds stays 0, so this is -guiTime; Abs below turns it back to a
				// positive readout.
				restSeconds = countDownSeconds - guiTime;
				
				if (Event.current.type == EventType.Repaint && restSeconds >= -60.0f && restSeconds < Time.deltaTime - 60.0f){
					print("One Minute Left");
				}
				
				// Rounds up the seconds into seconds.
				roundedRestSeconds = Mathf.CeilToInt (restSeconds);
				// Display seconds equals a positive roundedinteger from seconds only.
				displaySeconds = System.Math.Abs (roundedRestSeconds % 60);
				displayMinutes=System.Math.Abs(roundedRestSeconds/60);
				GUI.color=Color.white;
				// Gui text is set to display second variables.
				text = System.String.Format ("{0:00}:{1:00}", displayMinutes, displaySeconds);
				GUI.skin.label.fontSize=18;
				TimerText.text=text;
				
				// Clamps to zero and freezes the timer, so the failure check below gets a settled
				// value.
				if (guiTime <= 0.0f) 
				{
					
					countDownSeconds = 0;
					restSeconds = 0.0f;
					guiTime = 0.0f;
					timerfalse = true;
					PlayerPrefs.SetInt("Attack",0);
				}
			}
			
			// LevelFailed makes this fire once; a completed level is never marked failed.
			if(guiTime<=0.0f && GameManager.LevelCompleted==false && LevelFailed==false){
				GameManager._gameManagerScript.LevelHasFailed();
				_levelFail.gameObject.SetActive(true);
				LevelFailed=true;
			}
	}
	private void ControlFontSize(GUISkin gSkin)
	{
	}
	
		
}
