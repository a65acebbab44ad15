/*
 * Checks the ad and in-app purchase flows by driving the game with Type commands and then reading
 * the recorded ad calls, PlayerPrefs counters, the inventory and the ZenmeNoManager purchase
 * callbacks. Each test starts after the tutorial and sets the flags it needs on IronSource,
 * PlayerPrefs or StandardPurchasingModule. It then plays the steps and ends by requiring that no
 * exception reached EngineHost.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using ZenmeNo;

public class AdsAndPurchaseTests : GameTest
{
	/// <summary>
	/// Mixes ingredients one and two and collects the result, whatever the cooking delay is at the
	/// current travel count.
	/// </summary>
	void MixAndCollect(int one, int two)
	{
		Type("tap Ingredient_" + one, "tap Ingredient_" + two, "tap MixButton");
		// UnbiasedTime.Now is startTime plus the simulated real time, so moving startTime two
		// hours on puts the cooking end time in the past without simulating the wait; the
		// one-second wait comes before the pot is tapped.
		EngineHost.startTime = EngineHost.startTime.AddHours(2);
		Type("wait 1", "tap Pot", "tap LANDADOR", "wait 5");
	}

	[Fact]
	public void NoRewardedVideoLoadedPaysNothing()
	{
		StartAfterTutorial();
		// With no rewarded video available, the free-coins button must show nothing, pay nothing
		// and leave Time.timeScale at 1.
		IronSource.RewardedVideoAvailable = false;
		int coins = Inventory.GetCoinCount();
		Type("tap FreeCoinsButton", "wait 5");
		Assert.Empty(IronSource.Shown);
		Assert.Equal(coins, Inventory.GetCoinCount());
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void TheHourglassVideoFinishesTheCooking()
	{
		StartAfterTutorial();
		// Ten travels is past the sixth, from which the hourglass appears while cooking, so it can
		// be tapped here.
		PlayerPrefs.SetInt("TravelTimes", 10);
		Type("tap Ingredient_0", "tap Ingredient_2", "tap MixButton", "wait 2");
		Assert.Equal(ePotState.cooking, PotManager.state);
		// The rewarded video ends the cooking at once: the LANDADOR popup is already active
		// without any wait, and collecting it unlocks ingredient 4.
		Type("tap HourGlass");
		Assert.Equal(new[] { "rewardedVideo" }, IronSource.Shown);
		Assert.True(Find("LANDADOR").activeSelf);
		Type("tap LANDADOR", "wait 3");
		Assert.True(RoomIngredientsManager.instance.isIngredientUnlocked(4));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void AfterTwentyTravelsEveryFourthItemShowsAnInterstitialThatPaysCoins()
	{
		StartAfterTutorial();
		// At 20 travels the counter is expected at 0 after three discoveries, and the fourth shows
		// one interstitial and leaves the counter at 3.
		PlayerPrefs.SetInt("TravelTimes", 20);
		MixAndCollect(0, 2);
		MixAndCollect(1, 2);
		MixAndCollect(0, 3);
		Assert.Empty(IronSource.Shown);
		Assert.Equal(0, PlayerPrefs.GetInt("ItemsForInterstitial"));
		int coins = Inventory.GetCoinCount();
		MixAndCollect(2, 3);
		Assert.Equal(new[] { "interstitial" }, IronSource.Shown);
		Assert.Equal(3, PlayerPrefs.GetInt("ItemsForInterstitial"));
		// The new item pays 10 to 24 coins, the interstitial 8 to 11 more.
		Assert.InRange(Inventory.GetCoinCount() - coins, 18, 35);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void BeforeTwentyTravelsNoInterstitialIsShown()
	{
		StartAfterTutorial();
		// Even with the counter at 0, a player at the starting travel count gets no interstitial.
		PlayerPrefs.SetInt("ItemsForInterstitial", 0);
		MixAndCollect(0, 2);
		Assert.Empty(IronSource.Shown);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void StorePricesShowAndAPurchaseIsAnsweredUnpaidUnlessTheBillingPays()
	{
		StartAfterTutorial();
		Type("tap GetGemsButton");
		Assert.Equal("\"$1.99\"", Shown("ProductPrice0"));
		Assert.Equal("\"$4.99\"", Shown("ProductPrice2"));
		Product paid = null, failed = null;
		// Both events are static, so these handlers record which product ZenmeNoManager reports as
		// paid or failed.
		ZenmeNoManager.successCall += p => paid = p;
		ZenmeNoManager.failCall += p => failed = p;
		int gems = Inventory.GetGemCount();

		// By default the module does not pay, so the first purchase fails, the loading overlay
		// closes and no gems are added.
		Type("tap BuyProduct0", "wait 1");
		Assert.Null(paid);
		Assert.Equal(ZenmeNoManager._products[0], failed.definition.id);
		Assert.False(Find("IAPLoading").activeSelf);
		Assert.Equal(gems, Inventory.GetGemCount());

		// TestPays is static and is reset in finally so that a failing step cannot leave it on for
		// later tests.
		StandardPurchasingModule.TestPays = true;
		try
		{
			Type("tap BuyProduct2", "wait 1");
		}
		finally
		{
			StandardPurchasingModule.TestPays = false;
		}
		Assert.Equal(ZenmeNoManager._products[2], paid.definition.id);
		Assert.False(Find("IAPLoading").activeSelf);

		// Restoring purchases must also close the loading overlay.
		Type("tap RestoreButton", "wait 1");
		Assert.False(Find("IAPLoading").activeSelf);
		Assert.Empty(EngineHost.exceptions);
	}
}
