/*
 * Checks coins, gems, the daily deal, sharing and the quit prompt by driving the game with Type
 * commands. The tests read Inventory, the labels, the calls recorded by IronSource and Sharing,
 * and PlayerPrefs. Earned amounts reach the totals only after a delay, so most steps wait before
 * reading them. Restart confirms what is saved.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Google2u;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

public class EconomyTests : GameTest
{
	[Fact]
	public void EarnedCoinsAndGemsFlyToTheCountersAndAreSaved()
	{
		StartAfterTutorial();
		Type("tap FreeCoinsButton");
		// Right after the tap, fewer than 30 coins have arrived; three seconds later all 30 have.
		Assert.InRange(Inventory.GetCoinCount(), 0, 29);
		Type("wait 3");
		Assert.Equal(30, Inventory.GetCoinCount());
		Assert.Equal("\"30\"", Shown("CoinsLabel"));
		Assert.Equal(new[] { "rewardedVideo" }, IronSource.Shown);
		Assert.Equal(1f, Time.timeScale);
		// With RewardedAfterClosed set, the second video still pays 30.
		IronSource.RewardedAfterClosed = true;
		Type("tap FreeCoinsButton", "wait 3");
		Assert.Equal(60, Inventory.GetCoinCount());

		// Offerwall credits are paid once focus returns: the success popup appears, and collecting
		// adds 12 gems.
		IronSource.OfferwallCredits = 12;
		Type("tap ShopButton", "tap OfferwallButton", "focus off", "focus on");
		Assert.Equal(new[] { "rewardedVideo", "rewardedVideo", "offerwall:DefaultOfferWall" }, IronSource.Shown);
		Assert.True(Find("OfferwallSuccess").activeSelf);
		Type("tap CollectGemsButton", "wait 3");
		Assert.False(Find("OfferwallSuccess").activeSelf);
		Assert.Equal(12, Inventory.GetGemCount());
		Assert.Equal("\"12\"", Shown("GemsLabel"));
		Assert.Contains("SFX_Money gems", EngineHost.playedClips);
		IronSource.OfferwallCredits = 5;
		// Showing the offerwall again directly adds 5 more, for a total of 17.
		IronSource.Agent.showOfferwall("DefaultOfferWall");
		Type("focus off", "focus on", "tap CollectGemsButton", "wait 3");
		Assert.Equal(17, Inventory.GetGemCount());

		// Both totals are saved and shown again after Restart.
		Restart();
		Assert.Equal("\"60\"", Shown("CoinsLabel"));
		Assert.Equal("\"17\"", Shown("GemsLabel"));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void DailyDealExchangesCoinsForGemsAndShowsTheNextDeal()
	{
		StartAfterTutorial();
		// The notification shows one second in, and opening the deal hides it.
		Type("wait 1");
		Assert.True(Find("DailyNotification").activeInHierarchy);
		Inventory.AddCoins(150);
		Type("tap DailyDealButton");
		Assert.False(Find("DailyNotification").activeInHierarchy);
		// The first deal trades 100 coins for 5 gems; the next one is 250 for 15, which the 50
		// coins left cannot pay, so the second tap changes nothing.
		Assert.Equal("\"100\"", Shown("DealCost"));
		Assert.Equal("\"5\"", Shown("DealGems"));
		// The timer is the localized daily_timer text followed by hours and minutes.
		Assert.Matches("^\"" + Regex.Escape(LanguageWizard.GetGameText(Game.rowIds.daily_timer)) + " \\d+h \\d+m\"$", Shown("DealTimer"));

		Type("tap ExchangeButton");
		Assert.Equal(50, Inventory.GetCoinCount());
		Assert.Equal(5, Inventory.GetGemCount());
		Assert.Equal("\"250\"", Shown("DealCost"));
		Assert.Equal("\"15\"", Shown("DealGems"));

		Type("tap ExchangeButton");
		Assert.Equal(50, Inventory.GetCoinCount());
		Assert.Equal(5, Inventory.GetGemCount());
		Assert.Equal("\"250\"", Shown("DealCost"));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void DailyDealResetsToTheFirstDealAtTheNextTenOClock()
	{
		StartAfterTutorial();
		Inventory.AddCoins(100);
		Type("tap DailyDealButton", "tap ExchangeButton", "tap DailyDealClose");
		// PRESENT_DAY_ is set a minute in the past in the invariant format; after 31 s the
		// notification is back and the deal restarts at 100.
		PlayerPrefs.SetString("PRESENT_DAY_", DateTime.Now.AddMinutes(-1).ToString(CultureInfo.InvariantCulture));
		Type("wait 31");
		Assert.True(Find("DailyNotification").activeInHierarchy);
		Type("tap DailyDealButton");
		Assert.Equal("\"100\"", Shown("DealCost"));
		// TriggerTime is the next 10:00, less than a day away.
		DateTime next = DailyRewardGemManager.TriggerTime;
		Assert.Equal(new TimeSpan(10, 0, 0), next.TimeOfDay);
		Assert.InRange(next, DateTime.Now, DateTime.Now.AddDays(1));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void SharingADiscoveryAndTheAlchemistEachPayFiftyCoins()
	{
		StartAfterTutorial();
		// Sharing a discovery pays 50 coins, shows one sheet with an image, restores GameUI, hides
		// ShareBG and leaves the share camera off with no target texture.
		Type("drag Ingredient_0 to Pot", "tap Ingredient_2", "tap MixButton", "wait 11", "tap Pot");
		Type("tap ShareButton", "wait 1");
		Assert.Single(Sharing.Shown);
		Assert.NotNull(Sharing.Shown[0].Image);
		Assert.Equal(50, Inventory.GetCoinCount());
		Assert.True(Find("GameUI").activeInHierarchy);
		Assert.False(Find("ShareBG").activeInHierarchy);
		Assert.False(Find("ShareCamera").activeSelf);
		Assert.Null(Find("ShareCamera").GetComponent<Camera>().targetTexture);
		Type("tap LANDADOR", "wait 3");
		int coins = Inventory.GetCoinCount();

		// Sharing the alchemist uses the localized share text and pays another 50.
		Type("tap AlchemistsButton", "tap ShareAlchemistButton", "wait 1");
		Assert.Equal(2, Sharing.Shown.Count);
		Assert.Equal(LanguageWizard.GetGameText(Game.rowIds.str_share_alchemist), Sharing.Shown[1].Text);
		Assert.Equal(coins + 50, Inventory.GetCoinCount());
		Assert.True(Find("AlchemistButtons").activeInHierarchy);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void TheShareAreaButtonsHideTheGameUIUntilTheCaptureIsHandedOverAndShareTheArea()
	{
		StartAfterTutorial();
		// With settleFrames at 0 the state right after the tap is visible; one Frame later the
		// capture is shared and the UI is back.
		Commands.settleFrames = 0;
		Type("tap NormalShareButton");
		Assert.False(Find("GameUI").activeSelf);
		Assert.True(Find("ShareBG").activeSelf);
		EngineHost.Frame();
		Assert.True(Find("GameUI").activeSelf);
		Assert.False(Find("ShareBG").activeSelf);
		Assert.NotNull(Assert.Single(Sharing.Shown).Image);

		// The area screenshot is a 1080 by 1080 image.
		Type("tap TakeRectScreenshotButton", "wait 2");
		Assert.Equal(1080, Sharing.Shown[1].Image.width);
		Assert.Equal(1080, Sharing.Shown[1].Image.height);
		Assert.True(Find("GameUI").activeSelf);
		Assert.False(Find("ShareBG").activeSelf);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void EscapeAsksToQuitUnlessBlocked()
	{
		StartAfterTutorial();
		// Escape opens the quit question: No closes it without quitting, a blocked Escape does
		// nothing, and Yes requests the quit.
		Type("key Escape");
		Assert.True(Find("QuestionBox").activeInHierarchy);
		Assert.Equal("\"" + LanguageWizard.GetGameText(Game.rowIds.prompt_quit_game) + "\"", Shown("QuestionLabel"));
		Type("tap NoButton");
		Assert.False(Find("QuestionBox").activeInHierarchy);
		Assert.False(EngineHost.quitRequested);

		// isBlockedEscapeKey is static and is cleared again before the last check.
		CanvasManager.isBlockedEscapeKey = true;
		Type("key Escape");
		Assert.False(Find("QuestionBox").activeInHierarchy);

		CanvasManager.isBlockedEscapeKey = false;
		Type("key Escape", "tap YesButton");
		Assert.True(EngineHost.quitRequested);
		Assert.Empty(EngineHost.exceptions);
	}
}
