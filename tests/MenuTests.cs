/*
 * Checks the menu-side scripts: the level-selection and store intros, the loading splash, the
 * creature carousel, the shark chooser, store unlocks, in-app products and ad start-up. Builder
 * methods wire each script's fields to plain objects, placing GUI textures with Gui in 0-to-1
 * screen coordinates so Tap can hit their centres, then run the engine. The in-app tests first
 * learn product ids from a start-up inventory query, then reset the engine and use them to mark
 * products owned or buy them.
 */
using System.Collections.Generic;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Jobs 4 to 10: the menu, carousel, store and purchase screens.
public class MenuTests : SceneTest
{
	[Fact]
	public void LevelSelectionIntroGrowsTitleThenHomeButton ()
	{
		LevelSelectionBtnAnim intro = Add<LevelSelectionBtnAnim> ("Intro");
		intro.title = At ("Title");
		intro.homebtn = At ("Home");
		intro.title.transform.localScale = new Vector3 (2f, 2f, 1f);
		// The title is shrunk to zero and grows back to its own starting scale of 2; the home
		// button follows, ending at 1.
		EngineHost.Frame (0.02f);
		Assert.Equal (new Vector3 (0f, 0f, 1f), intro.title.transform.localScale);
		EngineHost.Run (0.3f);
		Assert.True (intro.title.transform.localScale.x > 0f);
		Assert.Equal (0f, intro.homebtn.transform.localScale.x);
		EngineHost.Run (1.5f);
		Assert.Equal (new Vector3 (2f, 2f, 1f), intro.title.transform.localScale);
		Assert.Equal (new Vector3 (1f, 1f, 1f), intro.homebtn.transform.localScale);
	}

	[Fact]
	public void LoadingSplashCyclesItsLabelAndFades ()
	{
		PromiseLoading loading = Add<PromiseLoading> ("Spinner");
		loading.plystore = At ("Store art");
		loading.plystore.AddComponent<SpriteRenderer> ();
		loading.timuzlogo = At ("Logo");
		SpriteRenderer logo = loading.timuzlogo.AddComponent<SpriteRenderer> ();
		loading.loadingTxt = Add<TextMesh> ("Label");
		loading.thisCam = MainCamera ();
		// The label reads one dot at 0.02 s, two at 1.12 s, three at 1.62 s and one again at 2.12
		// s; by 4.62 s the logo is opaque and the spinner has turned.
		EngineHost.Frame (0.02f);
		Assert.Equal ("Loading.", loading.loadingTxt.text);
		Assert.Equal (0f, logo.color.a);
		EngineHost.Run (1.1f);
		Assert.Equal ("Loading..", loading.loadingTxt.text);
		Assert.NotEqual (Color.white, loading.thisCam.backgroundColor);
		EngineHost.Run (0.5f);
		Assert.Equal ("Loading...", loading.loadingTxt.text);
		Assert.Equal (Color.white, loading.thisCam.backgroundColor);
		Assert.Equal (Color.black, loading.loadingTxt.color);
		EngineHost.Run (0.5f);
		Assert.Equal ("Loading.", loading.loadingTxt.text);
		EngineHost.Run (2.5f);
		Assert.Equal (1f, logo.color.a);
		Assert.NotEqual (0f, loading.transform.eulerAngles.z);
	}

	SelectMe Carousel (int coins)
	{
		// TotalScore is the coin balance shown as $ and spent on purchases.
		PlayerPrefs.SetInt ("TotalScore", coins);
		SelectMe carousel = Add<SelectMe> ("Carousel");
		carousel.NextButton = Gui (0.9f, 0.5f);
		carousel.PrevButton = Gui (0.02f, 0.5f);
		carousel.BuyButn = Gui (0.4f, 0.02f);
		carousel.Back = Gui (0.02f, 0.9f);
		carousel.Store = Gui (0.9f, 0.9f);
		carousel.Lock = Gui (0.5f, 0.5f);
		carousel.MoneyPatch = Gui (0.5f, 0.9f);
		carousel.Title = Gui (0.3f, 0.9f);
		carousel.HiddenSelector = Gui (0.2f, 0.2f);
		carousel.Pos1 = At ("Pos1").transform;
		// Pos1 to Pos5 lie 10 units apart on x, so one Next brings the carousel to x = 10.
		carousel.Pos2 = At ("Pos2", 10f).transform;
		carousel.Pos3 = At ("Pos3", 20f).transform;
		carousel.Pos4 = At ("Pos4", 30f).transform;
		carousel.Pos5 = At ("Pos5", 40f).transform;
		carousel.MoneyAvail = Add<GUIText> ("Money");
		carousel.PriceLable = Add<GUIText> ("Price");
		EngineHost.Frame (0.02f);
		return carousel;
	}

	static GUITexture Gui (float x, float y)
	{
		return At ("Gui", x, y).AddComponent<GUITexture> ();
	}

	[Fact]
	public void CarouselBuysAndPicksACreature ()
	{
		SelectMe carousel = Carousel (2500);
		Assert.Equal ("$2500", carousel.MoneyAvail.text);
		Tap (carousel.NextButton);
		Assert.Equal ("Cost :$1200", carousel.PriceLable.text);
		Assert.True (carousel.Lock.enabled);
		EngineHost.Run (5f);
		Assert.Equal (10f, carousel.transform.position.x, 1);
		// Buying the 1200 creature from 2500 leaves 1300, hides the buy button and clears the
		// lock.
		Tap (carousel.BuyButn);
		EngineHost.Frame (0.02f);
		Assert.Equal ("$1300", carousel.MoneyAvail.text);
		Assert.False (carousel.BuyButn.gameObject.activeInHierarchy);
		Assert.False (carousel.Lock.enabled);
		// The hidden selector picks the shown creature, Croc2, and opens Loading bound for
		// LevelSelection.
		Tap (carousel.HiddenSelector);
		Assert.Equal ("Croc2", SelectMe.SelectedCroc);
		Assert.Equal ("LevelSelection", Loading.LevelToGo);
		Assert.Equal ("Loading", Application.loadedLevelName);
		Tap (carousel.Back);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void CarouselSendsToTheStoreWithoutCoinsOrForALockedPick ()
	{
		// SelectedCroc is static; clearing it makes the final null check depend on this test
		// alone.
		SelectMe.SelectedCroc = null;
		SelectMe carousel = Carousel (1000);
		Tap (carousel.NextButton);
		// 1000 coins can't cover 1200, so Buy opens the menu with the store tween requested and
		// spends nothing.
		Tap (carousel.BuyButn);
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal ("Store", MenuHandler.InitTween);
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalScore"));
		MenuHandler.InitTween = null;
		// InitTween is cleared and the scene reloaded, so the next store jump, from picking the
		// still-locked creature, is seen afresh.
		Application.LoadLevel ("Carousel");
		Tap (carousel.HiddenSelector);
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal ("Store", MenuHandler.InitTween);
		Assert.Null (SelectMe.SelectedCroc);
	}

	SelectShark SharkScreen (int unlockedLevels)
	{
		PlayerPrefs.SetInt ("UnlockedLevels", unlockedLevels);
		PlayerPrefs.SetInt ("TotalScore", 700);
		SelectShark screen = Add<SelectShark> ("Sharks");
		screen.homebtn = At ("Home");
		screen.moregamesbtn = At ("More");
		screen.Bikes = At ("Sharks row");
		screen.shark2cost = At ("Cost2");
		screen.shark3cost = At ("Cost3");
		screen.shark4cost = At ("Cost4");
		screen.shark5cost = At ("Cost5");
		screen.shark2buy = At ("Buy2");
		screen.shark3buy = At ("Buy3");
		screen.shark4buy = At ("Buy4");
		screen.shark5buy = At ("Buy5");
		screen.nomoney = At ("No money");
		screen.totalMoney = Add<TextMesh> ("Cash");
		// A full second lets start-up moves and grants finish.
		EngineHost.Run (1f);
		return screen;
	}

	[Fact]
	public void SharkScreenMovesAndPicksOwnedSharks ()
	{
		SelectShark screen = SharkScreen (18);
		Assert.Equal ("700", screen.totalMoney.text);
		// Shark 2, granted at 18 levels, has its cost and buy markers at x = 100, while shark 3's
		// stay at 0.
		Assert.Equal (100f, screen.shark2cost.transform.position.x);
		Assert.Equal (100f, screen.shark2buy.transform.position.x);
		Assert.Equal (0f, screen.shark3cost.transform.position.x);
		screen.rightMove ();
		EngineHost.Run (1f);
		screen.rightMove ();
		EngineHost.Run (1f);
		// Two right moves bring the row to x = 30 and show only shark 3's markers.
		Assert.Equal (30f, screen.Bikes.transform.position.x);
		Assert.True (screen.shark3cost.activeInHierarchy && screen.shark3buy.activeInHierarchy);
		Assert.False (screen.shark2cost.activeInHierarchy || screen.shark4cost.activeInHierarchy);
		// Unowned shark 3 loads nothing; owned shark 2 is selected and opens the loading scene;
		// buying shark 3 with 700 coins opens Store.
		screen.checkshark ("shark3");
		Assert.Equal ("", Application.loadedLevelName);
		screen.checkshark ("shark2");
		Assert.Equal (2, StaticVariables._sharkSelected);
		Assert.Equal ("LevelSelectionMain", StaticVariables._loadScene);
		Assert.Equal ("LoadingScene", Application.loadedLevelName);
		screen.buysharks ("shark3buy");
		Assert.Equal ("Store", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (17, 0)]
	[InlineData (18, 1)]
	[InlineData (37, 2)]
	[InlineData (48, 4)]
	public void LevelProgressGrantsSharks (int unlockedLevels, int granted)
	{
		SharkScreen (unlockedLevels);
		for (int i = 0; i < 4; i++) {
			// The four _sharkBought keys are granted in order: none below 18 levels, one at 18,
			// two at 37, all four at 48.
			Assert.Equal (i < granted ? 1 : 0, PlayerPrefs.GetInt (SharkGameEnum._sharkBought [i]));
		}
	}

	[Fact]
	public void StoreBouncesInAndUnlocks ()
	{
		Store store = Add<Store> ("Store");
		store.StoreTitle = At ("Title");
		store.unlocksharks = At ("Sharks");
		store.unlocksharksbuy = At ("Sharks buy");
		store.unlocklevels = At ("Levels");
		store.unlocklevelsbuy = At ("Levels buy");
		store.unlockall = At ("All");
		store.unlockallbuy = At ("All buy");
		store.homebtn = At ("Home");
		store.NoAds = At ("No ads");
		EngineHost.Frame (0.02f);
		Assert.Equal (0f, store.NoAds.transform.localScale.x);
		EngineHost.Run (2f);
		Assert.Equal (1f, store.NoAds.transform.localScale.x);
		// Unlocking sharks sets all four bought keys but leaves the island count at 0; unlocking
		// everything sets it to 5.
		store.unlockSharks ();
		Assert.All (SharkGameEnum._sharkBought, key => Assert.Equal (1, PlayerPrefs.GetInt (key)));
		Assert.Equal (0, PlayerPrefs.GetInt (SharkGameEnum._islandUnlocked));
		store.unlockallLevelsSharks ();
		Assert.Equal (5, PlayerPrefs.GetInt (SharkGameEnum._islandUnlocked));
	}

	// The ids that an AndroidInApps asks the store about when it starts, by their last part; then a fresh run.
	static Dictionary<string, string> ProductIds ()
	{
		Dictionary<string, string> ids = new Dictionary<string, string> ();
		// With no '.', LastIndexOf gives -1 and Substring(0) keys the whole id.
		GoogleIABManager.queryInventorySucceededEvent += (purchases, skus) =>
			skus.ForEach (sku => ids [sku.productId.Substring (sku.productId.LastIndexOf ('.') + 1)] = sku.productId);
		Add<AndroidInApps> ("InApps");
		EngineHost.Frame (0.02f);
		EngineHost.Reset ();
		return ids;
	}

	static void AssertUnlocked (int noads, int levels, int sharks)
	{
		Assert.Equal (noads, PlayerPrefs.GetInt ("noadsBuy"));
		Assert.Equal (levels, PlayerPrefs.GetInt ("UnlockedLevels"));
		Assert.All (SharkGameEnum._sharkBought, key => Assert.Equal (sharks, PlayerPrefs.GetInt (key)));
	}

	// Owned at start (the inventory) or bought later (the purchase), each product unlocks the same.
	[Theory]
	[InlineData (null, 0, 0, 0)]
	[InlineData ("noads", 1, 0, 0)]
	[InlineData ("unlocklevels", 0, 50, 0)]
	[InlineData ("unlocksharks", 0, 0, 1)]
	[InlineData ("unlocklevelsandsharks", 0, 50, 1)]
	public void ProductsUnlockWhenOwnedOrBought (string product, int noads, int levels, int sharks)
	{
		Dictionary<string, string> ids = ProductIds ();
		if (product != null) {
			// The second AndroidInApps start reports this product from its inventory query.
			GoogleIAB.markOwned (ids [product]);
		}
		Add<AndroidInApps> ("InApps");
		EngineHost.Frame (0.02f);
		AssertUnlocked (noads, levels, sharks);
		// Clearing PlayerPrefs removes the inventory's unlocks so the purchase is checked alone;
		// the null row buys noads unowned and expects nothing.
		PlayerPrefs.DeleteAll ();
		GoogleIAB.purchaseProduct (ids [product ?? "noads"]);
		AssertUnlocked (noads, levels, sharks);
	}

	[Fact]
	public void FailedPurchaseAsksForTheInventoryAgain ()
	{
		Dictionary<string, string> ids = ProductIds ();
		Add<AndroidInApps> ("InApps");
		EngineHost.Frame (0.02f);
		// Only unlocklevels is owned when noads is bought: no ads is expected to stay off, yet
		// levels unlock from the inventory asked for again.
		GoogleIAB.markOwned (ids ["unlocklevels"]);
		GoogleIAB.purchaseProduct (ids ["noads"]);
		AssertUnlocked (0, 50, 0);
	}

	[Fact]
	public void AdsStartOnceWithTheAndroidGameId ()
	{
		UnityAdsExample first = Add<UnityAdsExample> ("Ads");
		// Each object gets a different private setting, so the asserts can tell which one started
		// the ads.
		Wire (first, "testMode", true);
		UnityAdsExample second = Add<UnityAdsExample> ("Ads again");
		Wire (second, "androidGameId", "other");
		EngineHost.Frame (0.02f);
		Assert.True (Advertisement.isInitialized);
		// The default game id and test mode on show that only the first component's settings took
		// effect.
		Assert.Equal ("YOUR_ANDROID_GAME_ID", Advertisement.gameId);
		Assert.True (Advertisement.testMode);
	}
}
