/*
 * Builds the level-selection screen with 50 level buttons, their lock markers, six level groups
 * and forward and back buttons, then checks which levels are playable, whether an ad shows, where
 * paging tweens the groups and what picking a level stores. Screen runs 0.1 s so start-up code has
 * finished.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Jobs 1 to 3: the level-selection screen, built as its scene holds it.
public class LevelSelectionTests : SceneTest
{
	LeveSelection Screen ()
	{
		MainCamera ();
		GameObject config = new GameObject ("GameConfig");
		config.AddComponent<UnityAdsExample> ();
		config.AddComponent<GameConfig> ();
		LeveSelection selection = Add<LeveSelection> ("LevelSelection");
		selection.Levels = new GameObject[50];
		selection.LevelLocked = new GameObject[50];
		for (int i = 0; i < 50; i++) {
			selection.Levels [i] = Button ("Level" + (i + 1));
			selection.LevelLocked [i] = new GameObject ("Locked" + (i + 1));
		}
		selection.LevelGroups = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			selection.LevelGroups [i] = At ("LevelGroup" + (i + 1), -2f);
		}
		selection.Buttons = new GameObject[] { Button ("FwdButton"), Button ("BwdButton") };
		EngineHost.Run (0.1f);
		return selection;
	}

	static GameObject Button (string name)
	{
		GameObject button = new GameObject (name);
		button.AddComponent<LevelSelectionClickEvent> ();
		return button;
	}

	/// <summary>
	/// Waits 1.5 s for the page tween, then reads the sixth group's x through the static mee
	/// instance.
	/// </summary>
	static float ClickAndWait (string name)
	{
		EngineHost.Click (GameObject.Find (name));
		EngineHost.Run (1.5f);
		return LeveSelection.mee.LevelGroups [5].transform.position.x;
	}

	[Theory]
	[InlineData (0, 1)]
	[InlineData (3, 3)]
	public void SavedProgressSetsThePlayableLevelsAndAnAdShows (int saved, int playable)
	{
		// With nothing saved only level 1 is playable; saving 3 makes levels 1 to 3 playable and
		// locks the rest.
		if (saved > 0) {
			PlayerPrefs.SetInt ("UnlockedLevels", saved);
		}
		LeveSelection selection = Screen ();
		for (int i = 0; i < 50; i++) {
			Assert.Equal (i < playable, selection.Levels [i].activeInHierarchy);
			Assert.Equal (i >= playable, selection.LevelLocked [i].activeInHierarchy);
		}
		Assert.False (selection.Buttons [1].activeInHierarchy);
		Assert.Equal ("YOUR_ANDROID_GAME_ID", Advertisement.gameId);
		Assert.Equal (1, Advertisement.shownCount);
	}

	[Fact]
	public void NoAdOnceNoAdsIsBought ()
	{
		PlayerPrefs.SetInt ("noadsBuy", 1);
		Screen ();
		Assert.True (Advertisement.isInitialized);
		Assert.Equal (0, Advertisement.shownCount);
	}

	[Fact]
	public void PagingTweensTheGroupsForwardAndBack ()
	{
		Screen ();
		// From -2 the groups go to -15, then -40.7, and back to -15; the back button is active
		// after the first forward page.
		Assert.Equal (-15f, ClickAndWait ("FwdButton"));
		Assert.True (GameObject.Find ("BwdButton"));
		Assert.Equal (-40.7f, ClickAndWait ("FwdButton"));
		Assert.Equal (-15f, ClickAndWait ("BwdButton"));
	}

	[Fact]
	public void PageIndexStopsAtTheLastPage ()
	{
		Screen ();
		// Six forward clicks leave the groups at -74.9, and one back click then goes to -57.7.
		for (int i = 0; i < 6; i++) {
			ClickAndWait ("FwdButton");
		}
		Assert.Equal (-74.9f, LeveSelection.mee.LevelGroups [5].transform.position.x);
		Assert.Equal (-57.7f, ClickAndWait ("BwdButton"));
	}

	[Fact]
	public void PickingALevelStoresItAndOpensTheLoadingScene ()
	{
		PlayerPrefs.SetInt ("UnlockedLevels", 9);
		Screen ();
		// GameObject.Find sees only active objects, so Level10 is hidden with 9 levels unlocked.
		Assert.Null (GameObject.Find ("Level10"));
		EngineHost.Click (GameObject.Find ("Level9"));
		Assert.Equal (9, PlayerPrefs.GetInt ("currentlevel"));
		Assert.Equal (5, StaticVariables._levelSelected);
		Assert.Equal ("MyLevel04", StaticVariables._loadScene);
		Assert.Equal ("LoadingScene", Application.loadedLevelName);
	}
}
