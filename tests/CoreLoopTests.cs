/*
 * Checks the main loop: filling the pot's two slots, the water tint for tried mixes, cooking times
 * tied to the travel count, and collecting results into coins, the golem and the log. It also
 * covers book completion and the golden ingredient. Tests drive the game with Type commands and
 * read PotManager, Inventory, PlayerPrefs, PoopGolem and IngredientLog. They move
 * EngineHost.startTime to jump the unbiased clock across hours. Ingredients 0 and 2 make the new
 * item 4, and 1 and 3 make a failed mix.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class CoreLoopTests : GameTest
{
	/// <summary>
	/// Counts the pot's red pearls that are currently active, which the tests compare with the
	/// recipes left.
	/// </summary>
	static int ActivePearls() => PotManager.instance.redPotPearls.Count(p => p.gameObject.activeInHierarchy);

	/// <summary>
	/// Colour of the first water sprite, compared with PotManager's NormalWaterColor.
	/// </summary>
	static Color Water() => Find("Water0").GetComponent<SpriteRenderer>().color;

	/// <summary>
	/// One full travel with a fixed cooking wait: drag, tap, mix, wait, then tap the pot and the
	/// popup and allow 3 seconds after collecting.
	/// </summary>
	void Collect(string one, string two, float cook)
	{
		Type("drag " + one + " to Pot", "tap " + two, "tap MixButton", "wait " + cook, "tap Pot", "tap LANDADOR", "wait 3");
	}

	[Fact]
	public void IngredientsFillTwoSlotsShowPearlsAndComeOutByTheirBubble()
	{
		StartAfterTutorial();
		Type("drag Ingredient_0 to Pot");
		Assert.Equal("[0]", Shown("PotPreview0"));
		// One ingredient lights 8 pearls, the same number GetRecipesLeft(0) returns, and Mix stays
		// hidden until the second slot fills.
		Assert.Equal(8, ActivePearls());
		Assert.False(Find("MixButton").activeInHierarchy);

		Type("tap Ingredient_2");
		Assert.Equal("[2]", Shown("PotPreview1"));
		Assert.Equal(10, ActivePearls());
		Assert.True(Find("MixButton").activeInHierarchy);

		// With both slots full, a third ingredient replaces slot 0 and keeps slot 1.
		Type("tap Ingredient_3");
		Assert.Equal("[3]", Shown("PotPreview0"));
		Assert.Equal("[2]", Shown("PotPreview1"));

		// Tapping a filled slot empties it and hides Mix again, leaving 7 pearls lit.
		Type("tap PotSlot1");
		Assert.False(Find("PotSlot1").activeInHierarchy);
		Assert.Equal(7, ActivePearls());
		Assert.False(Find("MixButton").activeInHierarchy);

		// Tapping an ingredient already in the pot adds no second copy.
		Type("tap Ingredient_3");
		Assert.Equal("[3]", Shown("PotPreview0"));
		Assert.False(Find("PotSlot1").activeInHierarchy);

		// Ingredient 1 fills slot 1, and tapping slot 0 removes 3, leaving 1 alone, whose pearls
		// match GetRecipesLeft(1).
		Type("tap Ingredient_1", "tap PotSlot0");
		Assert.False(Find("PotSlot0").activeInHierarchy);
		Assert.Equal(RecipesManager.GetRecipesLeft(1), ActivePearls());
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void RecipesLeftCountOnlyResultsNotOwned()
	{
		StartAfterTutorial();
		// Only results not yet owned count: collecting 4 from 0 and 2 lowers ingredient 0's count
		// from 8 to 7, the pair lookup ignores order, and an unknown pair gives null.
		Assert.Equal(8, RecipesManager.GetRecipesLeft(0));
		Assert.Equal(4, RecipesManager.GetRecipesLeft(1));
		Collect("Ingredient_0", "Ingredient_2", 11);
		Assert.Equal(7, RecipesManager.GetRecipesLeft(0));
		Assert.Equal(4, RecipesManager.GetRecipesLeft(2));
		Assert.Equal(4, RecipesManager.instance.TryGetPairData(new[] { 2, 0 }).ID);
		Assert.Equal(4, RecipesManager.instance.TryGetPairData(new[] { 0, 2 }).ID);
		Assert.Null(RecipesManager.instance.TryGetPairData(new[] { 1, 3 }));
	}

	[Fact]
	public void AMixTriedBeforeTintsTheWater()
	{
		StartAfterTutorial();
		PotManager pot = PotManager.instance;
		Type("drag Ingredient_1 to Pot", "tap Ingredient_0");
		// Ingredients 1 and 0 were mixed before, so placing them turns the water redder; within a
		// second it fades to within 0.03 of normal, and swapping in ingredient 2 restores the
		// normal colour.
		Assert.NotEqual(pot.NormalWaterColor, Water());
		Assert.True(Water().r > pot.NormalWaterColor.r);
		Type("wait 1");
		Assert.InRange(Water().r - pot.NormalWaterColor.r, 0, 0.03f);

		Type("tap Ingredient_2");
		Assert.Equal(pot.NormalWaterColor, Water());
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void AFailedMixTriedBeforeDarkensTheWater()
	{
		StartAfterTutorial();
		// After a failed 1 and 3 mix is collected, trying that pair again in the other order drops
		// both red and green below normal.
		Collect("Ingredient_1", "Ingredient_3", 5);
		Type("drag Ingredient_3 to Pot", "tap Ingredient_1");
		Assert.True(Water().g < PotManager.instance.NormalWaterColor.g);
		Assert.True(Water().r < PotManager.instance.NormalWaterColor.r);
	}

	[Fact]
	public void MixCooksForTheTravelDelayAndSavesItsState()
	{
		StartAfterTutorial();
		Type("drag Ingredient_0 to Pot", "tap Ingredient_2");
		// Now is read just before mixing, so the end time can be compared with it; at the starting
		// travel a new item cooks 9 to 10 seconds.
		DateTime mixed = UnbiasedTime.Instance.Now();
		Type("tap MixButton");
		Assert.Equal(ePotState.cooking, PotManager.state);
		Assert.Equal((int)ePotState.cooking, PlayerPrefs.GetInt(PotManager.potstatekey));
		Assert.InRange((PotManager.GetPotEndTime() - mixed).TotalSeconds, 9, 10.1);
		Assert.False(Find("HourGlass").activeInHierarchy);
		Assert.False(Find("MixButton").activeInHierarchy);
		// Mixing starts the second travel, and the state is written under potstatekey both when
		// cooking starts and when it turns to gather.
		Assert.Equal(2, TimeManager.TravelCount);
		// At 8.5 s the pot still cooks, and at 9.5 s it is ready.
		Type("wait 8.5");
		Assert.Equal(ePotState.cooking, PotManager.state);
		Type("wait 1");
		Assert.Equal(ePotState.gather, PotManager.state);
		Assert.Equal((int)ePotState.gather, PlayerPrefs.GetInt(PotManager.potstatekey));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void HourglassShowsFromTheSixthTravelButNotForFailedMixes()
	{
		StartAfterTutorial();
		// At six travels the hourglass shows and the same new-item mix takes about 45 s, while a
		// failed mix takes 3 to 4 s and gets no hourglass.
		PlayerPrefs.SetInt("TravelTimes", 6);
		Type("drag Ingredient_0 to Pot", "tap Ingredient_2");
		DateTime mixed = UnbiasedTime.Instance.Now();
		Type("tap MixButton");
		Assert.True(Find("HourGlass").activeInHierarchy);
		Assert.InRange((PotManager.GetPotEndTime() - mixed).TotalSeconds, 44, 45.1);
		Type("wait 45", "tap Pot", "tap LANDADOR", "wait 3");

		Type("drag Ingredient_1 to Pot", "tap Ingredient_3");
		mixed = UnbiasedTime.Instance.Now();
		Type("tap MixButton");
		Assert.False(Find("HourGlass").activeInHierarchy);
		Assert.InRange((PotManager.GetPotEndTime() - mixed).TotalSeconds, 3, 4.1);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void CollectingANewItemUnlocksItPaysCoinsLogsItAndEndsTheTravel()
	{
		StartAfterTutorial();
		Type("drag Ingredient_0 to Pot", "tap Ingredient_2", "tap MixButton", "wait 11", "tap Pot");
		Assert.True(Find("LANDADOR").activeInHierarchy);
		Assert.Equal(eDiscoverType.newDiscover, LANDADORActivator.type);
		Assert.Equal("\"Bloody Fang\"", Shown("LANDADORName"));
		Assert.Equal("[landador_ingredient]", Shown("NewItemBG"));
		// Tapping the pot already returns it to empty while the popup is open.
		Assert.Equal(ePotState.empty, PotManager.state);

		Type("tap LANDADOR", "wait 3");
		Assert.False(Find("LANDADOR").activeInHierarchy);
		Assert.Equal("[4]", Shown("Ingredient_4"));
		// A new item pays 10 to 24 coins, DerpyCounts matches the coin total, and the golem stays
		// empty.
		Assert.InRange(Inventory.GetCoinCount(), 10, 24);
		Assert.Equal("\"" + Inventory.GetCoinCount() + "\"", Shown("CoinsLabel"));
		Assert.Equal(Inventory.GetCoinCount(), PlayerPrefs.GetInt("DerpyCounts"));
		Assert.Equal(0, PoopGolem.instance.Fill);
		// Log entry 0 is the latest discovery, stored as result 4 from ingredients 0 and 2.
		IngredientLog.LogData log = IngredientLog.GetLogData(0, Books.Book_1);
		Assert.Equal((4, 0, 2, eDiscoverType.newDiscover), (log.result, log.recipeIDOne, log.recipeIDTwo, log.type));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void RepeatedAndFailedMixesFeedTheGolemAndOnlyTrashPays()
	{
		StartAfterTutorial();
		// 0 and 1 was already discovered, so it is repeated: it adds 10 to the golem and pays
		// nothing, while the failed mix below adds another 10, pays 8 to 11 coins and unlocks
		// nothing.
		Type("drag Ingredient_0 to Pot", "tap Ingredient_1", "tap MixButton", "wait 4.5", "tap Pot");
		Assert.Equal(eDiscoverType.repeated, LANDADORActivator.type);
		Assert.Equal("\"Fairy Water\"", Shown("LANDADORName"));
		Type("tap LANDADOR", "wait 3");
		Assert.Equal(10, PoopGolem.instance.Fill);
		Assert.True(Find("GolemBody").activeInHierarchy);
		Assert.Equal(0, Inventory.GetCoinCount());

		Type("drag Ingredient_1 to Pot", "tap Ingredient_3", "tap MixButton", "wait 4.5", "tap Pot");
		Assert.Equal(eDiscoverType.trash, LANDADORActivator.type);
		Assert.Equal("\"" + LanguageWizard.GetGameText(Google2u.Game.rowIds.str_failed) + "\"", Shown("LANDADORName"));
		Assert.Equal("[failed_mix]", Shown("LANDADORIngredient"));
		Type("tap LANDADOR", "wait 3");
		Assert.Equal(20, PoopGolem.instance.Fill);
		Assert.InRange(Inventory.GetCoinCount(), 8, 11);
		Assert.False(RoomIngredientsManager.instance.isIngredientUnlocked(5));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void AFullGolemEmptiesAndPays()
	{
		StartAfterTutorial();
		// 40 plus the failed mix's 10 brings the fill to 50, and the golem empties; the 58 to 61
		// coins are the failed mix's 8 to 11 plus 50.
		PoopGolem.instance.AddToGolem(40);
		Collect("Ingredient_1", "Ingredient_3", 5);
		Type("wait 2");
		Assert.Equal(0, PoopGolem.instance.Fill);
		Assert.False(Find("GolemBody").activeInHierarchy);
		Assert.InRange(Inventory.GetCoinCount(), 58, 61);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void CompletingTheFirstBookEndsItOnceReportsItAndOpensTheBookCompletePopup()
	{
		StartAfterTutorial();
		// Every Book_1 ingredient above 3 except 45 is unlocked through PlayerPrefs before a
		// restart, so the result of 12 and 13 finishes the book.
		foreach (int id in RoomIngredientsManager.instance.LevelIngredients.Keys.Where(id => id > 3 && id != 45))
		{
			PlayerPrefs.SetInt(RoomIngredientsManager.UnlockKey(Books.Book_1, id), 1);
		}
		Restart();
		var ended = new System.Collections.Generic.List<Books>();
		// Collecting ends Book_1 exactly once and reports its achievement at 100.
		PotManager.endBook += ended.Add;
		Type("drag Ingredient_12 to Pot", "tap Ingredient_13", "tap MixButton", "wait 11", "tap Pot");
		Assert.Equal(new[] { Books.Book_1 }, ended);
		Assert.Contains(("achievement_book_1", 100.0), Social.reported);
		Assert.True(Find("BookComplete").activeInHierarchy);
		Type("tap LANDADOR", "wait 3");
		Assert.True(Find("CreationTutorial").activeInHierarchy);
		Type("tap BookCompleteOK");
		Assert.True(Find("BookShopPopup").activeInHierarchy);
		// The two tutorial analytics events must arrive in this order.
		Assert.Equal(new[] { "TUTORIAL_BOOKCOMPLETE_0", "TUTORIAL_CREATION" }, Analytics.events.Select(e => e.name).Where(e => e == "TUTORIAL_CREATION" || e == "TUTORIAL_BOOKCOMPLETE_0"));

		// Unlocking again must not end the book a second time, and the report count stays at 2.
		PotManager.UnlockCookedIngredient();
		Assert.Single(ended);
		Assert.Equal(2, Social.reported.Count);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void AchievTestButtonReportsItsBooksAchievement()
	{
		StartAfterTutorial();
		// The settings test button reports only the first book's achievement, at 100.
		Type("tap SettingsButton", "tap AchievTestButton");
		Assert.Equal(new[] { ("achievement_book_1", 100.0) }, Social.reported);
	}

	[Fact]
	public void LogShowsTheLatestDiscoveriesWithNewOnesMarked()
	{
		StartAfterTutorial();
		Collect("Ingredient_0", "Ingredient_2", 11);
		Collect("Ingredient_1", "Ingredient_3", 5);
		// The first-trash tutorial is dismissed before the log is opened.
		Type("tap FirstTrashTutorialOK", "tap LogButton");
		// The newest entry comes first: the failed mix is not marked new, the 0 and 2 discovery
		// is, entry 2 holds result 3 from before these travels, and there is no fourth entry.
		Assert.Equal("[failed_mix]", Shown("Log0Result"));
		Assert.False(Find("Log0New").activeInHierarchy);
		Assert.Equal("[4]", Shown("Log1Result"));
		Assert.Equal("[0]", Shown("Log1One"));
		Assert.Equal("[2]", Shown("Log1Two"));
		Assert.True(Find("Log1New").activeInHierarchy);
		Assert.Equal("[3]", Shown("Log2Result"));
		Assert.False(Find("Log3").activeInHierarchy);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void LogKeepsFiveEntriesPerBook()
	{
		// Six Book_1 entries with results 10 to 15 leave only the five newest, newest first, while
		// Book_2 keeps its own single entry.
		StartNew();
		DateTime now = UnbiasedTime.Instance.Now();
		for (int i = 10; i < 16; i++)
		{
			IngredientLog.UpdateLog(i, 0, 1, eDiscoverType.newDiscover, now.AddMinutes(i), Books.Book_1);
		}
		IngredientLog.UpdateLog(5, 1, 2, eDiscoverType.repeated, now, Books.Book_2);
		Assert.Equal(new[] { 15, 14, 13, 12, 11 }, Enumerable.Range(0, 5).Select(i => IngredientLog.GetLogData(i, Books.Book_1).result));
		Assert.Equal(5, IngredientLog.GetLogData(0, Books.Book_2).result);
		Assert.False(IngredientLog.hasLogData(1, Books.Book_2));
	}

	[Fact]
	public void GoldenIngredientAppearsOnItsScheduleAndPaysOnATap()
	{
		StartAfterTutorial();
		Assert.False(Find("GoldenIngredient").GetComponent<SpriteRenderer>().enabled);
		// Focus off and on around a startTime jump simulates time away: after 3 hours the golden
		// ingredient is still hidden, and after another 9 it shows.
		Type("focus off");
		EngineHost.startTime = EngineHost.startTime.AddHours(3);
		Type("focus on");
		Assert.False(Find("GoldenIngredient").GetComponent<SpriteRenderer>().enabled);
		Type("focus off");
		EngineHost.startTime = EngineHost.startTime.AddHours(9);
		Type("focus on");
		Assert.True(Find("GoldenIngredient").GetComponent<SpriteRenderer>().enabled);
		// A tap pays one coin, and a second tap 14 s later pays nothing more.
		Type("tap GoldenIngredient", "wait 2");
		Assert.Equal(1, Inventory.GetCoinCount());
		Assert.Equal("\"1\"", Shown("CoinsLabel"));
		Type("wait 12", "tap GoldenIngredient", "wait 2");
		Assert.Equal(1, Inventory.GetCoinCount());
		Assert.Empty(EngineHost.exceptions);
	}
}
