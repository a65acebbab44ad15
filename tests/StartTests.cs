/*
 * Checks what a restart brings back. Without the TUTORIAL key, prefs are wiped and the tutorial
 * and cloud dialog start again. After the tutorial, a cooking pot keeps its end time and the
 * wallet, book and skins come back, even when the restart runs under a German culture. A pot left
 * in gather state still opens the discovery popup of the item it cooked.
 */
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void PlayerWithoutTheTutorialKeyStartsOverWithWipedPrefs()
	{
		StartNew();
		Type("tap CloudNoButton", "tap TutorialNext0");
		// Set during the tutorial, before its key exists, so the restart must wipe it and the
		// wallet must read 0.
		PlayerPrefs.SetInt("DerpyCounts", 300);
		Restart();
		Assert.False(PlayerPrefs.HasKey("DerpyCounts"));
		Assert.Equal(0, Inventory.GetCoinCount());
		Assert.True(TutorialManager.onTutorial);
		Assert.True(Find("TutorialStep0").activeInHierarchy);
		Assert.True(Find("CloudDialog").activeInHierarchy);
		Assert.False(Find("MenuUI").activeInHierarchy);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void ReturningPlayerResumesCookingPotWalletBookAndSkin()
	{
		StartAfterTutorial();
		Inventory.AddCoins(90);
		Inventory.AddGem(10);
		Type("tap BooksButton", "tap Book_2Button", "tap BookShopClose");
		// The skins are set through prefs directly; the restart must show face 3 and cauldron 2.
		PlayerPrefs.SetInt("SKIN_NOW", 3);
		PlayerPrefs.SetInt("CAULDRON_SKIN", 2);
		Type("drag Ingredient_0 to Pot", "tap Ingredient_1", "tap MixButton");
		DateTime end = PotManager.GetPotEndTime();

		// Restarting under de-DE, which formats numbers and dates differently, checks that loading
		// saved values does not depend on the current culture; the culture is restored even if
		// Restart throws.
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			Restart();
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
		Assert.False(TutorialManager.onTutorial);
		Assert.Equal(ePotState.cooking, PotManager.state);
		// The reloaded end time may fall up to one second before the original but never after it.
		Assert.InRange((end - PotManager.GetPotEndTime()).TotalSeconds, 0, 1);
		Assert.Equal("\"40\"", Shown("CoinsLabel"));
		Assert.Equal("\"10\"", Shown("GemsLabel"));
		Assert.Equal(Books.Book_2, RecipesManager.currentBook);
		Assert.Equal("[book_cover_2]", Shown("CurrentBookSymbol"));
		Assert.True(Find("Ingredient_2").activeInHierarchy);
		Assert.False(Find("Ingredient_3").activeInHierarchy);
		Assert.Equal("[face-3]", Shown("AlchemistHead"));
		Assert.Equal("[cauldron2]", Shown("Pot"));

		// Eight seconds lets this mix finish; tapping the pot then shows the cooked result, and
		// collecting it reveals Ingredient_3.
		Type("wait 8");
		Assert.Equal(ePotState.gather, PotManager.state);
		Type("tap Pot");
		Assert.Equal("\"Item 2-4\"", Shown("LANDADORName"));
		Type("tap LANDADOR", "wait 3");
		Assert.True(Find("Ingredient_3").activeInHierarchy);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void RestartInGatherStateOpensThePopupOfTheCookedItem()
	{
		StartAfterTutorial();
		Type("drag Ingredient_0 to Pot", "tap Ingredient_2", "tap MixButton", "wait 11");
		Assert.Equal(ePotState.gather, PotManager.state);

		// The restart comes after cooking has finished but before the pot is tapped, so the gather
		// state must be read back from prefs.
		Restart();
		Assert.Equal(ePotState.gather, PotManager.state);
		Type("tap Pot");
		Assert.True(Find("LANDADOR").activeInHierarchy);
		Assert.Equal(eDiscoverType.newDiscover, LANDADORActivator.type);
		Assert.Equal("\"Bloody Fang\"", Shown("LANDADORName"));
		Assert.Equal("[4]", Shown("LANDADORIngredient"));
		Assert.Equal("\"Fire Blood + Orc Berries\"", Shown("RecipeLabel"));
		Type("tap LANDADOR", "wait 3");
		Assert.True(Find("Ingredient_4").activeInHierarchy);
		Assert.Equal(ePotState.empty, PotManager.state);
		Assert.Empty(EngineHost.exceptions);
	}
}
