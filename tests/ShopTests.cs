/*
 * Exercises the book shop and the cauldron store through taps, with wallet changes made directly
 * through Inventory and PlayerPrefs. The book tests check prices, covers, the glow on the current
 * book and which room ingredients show after a switch; a completed book makes the next one free.
 * The cauldron tests check the gem purchase behind a confirm dialog and the paged mirrors that set
 * the pot's skin, reading ownership back from Market_Cauldron_ keys through Unlocked.
 */
using System.Linq;
using Google2u;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void BookShopBuysTheNextBookWithCoinsAndSwitchesTheRoom()
	{
		StartAfterTutorial();
		Type("tap BooksButton");
		Assert.Equal(Find("Book_1Button").transform.position, Find("BookGlow").transform.position);
		Assert.Equal("[book_cover_1]", Shown("Book_1Cover"));
		Assert.Equal("[book_bg]", Shown("Book_1Button"));
		Assert.Equal("[book_locked]", Shown("Book_2Cover"));
		Assert.True(Find("Book_2Price").activeInHierarchy);
		Assert.Equal("\"50\"", Shown("Book_2PriceLabel"));

		// 40 coins is below the price of 50, so the tap changes neither the book nor the wallet;
		// adding 20 makes 60, and the purchase leaves 10.
		Inventory.AddCoins(40);
		Type("tap Book_2Button");
		Assert.Equal(Books.Book_1, RecipesManager.currentBook);
		Assert.Equal(40, Inventory.GetCoinCount());

		Inventory.AddCoins(20);
		Type("tap Book_2Button");
		Assert.Equal(Books.Book_2, RecipesManager.currentBook);
		Assert.Equal(10, Inventory.GetCoinCount());
		Assert.Equal(Find("Book_2Button").transform.position, Find("BookGlow").transform.position);
		Assert.Equal("[book_cover_2]", Shown("Book_2Cover"));
		// The previous book's button is left at scale 1 after the switch.
		Assert.Equal(1f, Find("Book_1Button").transform.localScale.x);
		Assert.True(Find("Ingredient_2").activeInHierarchy);
		Assert.False(Find("Ingredient_3").activeInHierarchy);
		Assert.False(Find("MenuUI").activeSelf);
		Type("tap BookShopClose");
		Assert.Equal("[book_cover_2]", Shown("CurrentBookSymbol"));

		// Going back to an owned book costs nothing: coins stay at 10 and the first book's
		// Ingredient_3 shows again.
		Type("tap BooksButton", "tap Book_1Button");
		Assert.Equal(Books.Book_1, RecipesManager.currentBook);
		Assert.Equal(10, Inventory.GetCoinCount());
		Assert.True(Find("Ingredient_3").activeInHierarchy);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void TheBookAfterACompletedOneIsFree()
	{
		StartAfterTutorial();
		// Unlocks every ingredient id below the first book's LimitCount, which the shop then shows
		// as count/count on a completed background.
		int count = Get<BookShop>().ShopBookData[0].LimitCount;
		for (int id = 0; id < count; id++)
		{
			RoomIngredientsManager.instance.UnlockIngredient(id, Books.Book_1);
		}
		Type("tap BooksButton");
		Assert.Equal("[book_bg_completed]", Shown("Book_1Button"));
		Assert.Equal("\"" + count + "/" + count + "\"", Shown("Book_1Count"));
		Assert.False(Find("Book_2Price").activeInHierarchy);
		Assert.True(Find("Book_3Price").activeInHierarchy);

		// The third book still has a price and no coins were added, so the tap keeps the current
		// book; the second one switches for free, leaving coins at 0.
		Type("tap Book_3Button");
		Assert.Equal(Books.Book_1, RecipesManager.currentBook);
		Type("tap Book_2Button");
		Assert.Equal(Books.Book_2, RecipesManager.currentBook);
		Assert.Equal(0, Inventory.GetCoinCount());
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void CauldronStoreBuysARandomLockedCauldronForGemsAfterConfirming()
	{
		StartAfterTutorial();
		Type("tap CauldronsButton", "tap UnlockCauldronButton");
		Assert.True(Find("ShopPopup").activeInHierarchy);
		Assert.False(Find("CauldronStorePopup").activeInHierarchy);

		// Without gems the unlock tap opened ShopPopup; with 7 gems it asks to confirm, and No
		// keeps all 7 and leaves only cauldron 0 owned.
		Inventory.AddGem(7);
		Type("tap ShopClose", "tap CauldronsButton", "tap UnlockCauldronButton");
		Assert.Equal("\"" + LanguageWizard.GetGameText(Game.rowIds.str_confirm) + "\"", Shown("QuestionLabel"));
		Type("tap NoButton");
		Assert.Equal(7, Inventory.GetGemCount());
		Assert.Equal(new[] { 0 }, Unlocked());

		Type("tap UnlockCauldronButton", "tap YesButton");
		// Yes costs 5 gems, leaving 2, and makes exactly one more cauldron owned; that cauldron,
		// picked at random, is put on the pot and marked as selected.
		Assert.Equal(2, Inventory.GetGemCount());
		int bought = Unlocked().Single(id => id != 0);
		Assert.Equal("[cauldron" + bought + "]", Shown("Pot"));
		Assert.Equal("[cauldron" + bought + "]", Shown("CauldronSelected"));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void CauldronMirrorsPageAroundAndOnlyOwnedOnesAreChosen()
	{
		StartAfterTutorial();
		// Setting the pref is enough for cauldron 5 to count as owned and be selectable.
		PlayerPrefs.SetInt("Market_Cauldron_5", 1);
		Type("tap CauldronsButton");
		Assert.Equal("[cauldron0]", Shown("CauldronMirror0"));
		Assert.Equal(Get<CanvasManager>().TextMaterial, Find("CauldronMirror1").GetComponent<Image>().material);
		// With pages starting at cauldrons 0, 4 and 8, Prev from the first page wraps to 8, and
		// two Next taps go from 8 to 0 to 4; page turns play an SFX_Page clip.
		Type("tap CauldronPrev");
		Assert.Equal("[cauldron8]", Shown("CauldronMirror0"));
		Type("tap CauldronNext", "tap CauldronNext");
		Assert.Equal("[cauldron4]", Shown("CauldronMirror0"));
		Assert.Contains(EngineHost.playedClips, clip => clip.StartsWith("SFX_Page"));

		// Tapping an owned mirror puts it on the pot: first cauldron 0, then 5, which is kept in
		// CAULDRON_SKIN and tinted with selectedColor.
		Type("tap CauldronMirror0");
		Assert.Equal("[cauldron0]", Shown("Pot"));
		Type("tap CauldronMirror1");
		Assert.Equal("[cauldron5]", Shown("Pot"));
		Assert.Equal("[cauldron5]", Shown("CauldronSelected"));
		Assert.Equal(Get<GenericGameStoreUI>().selectedColor, Find("CauldronMirror1").GetComponent<Image>().color);
		Assert.Equal(5, PlayerPrefs.GetInt("CAULDRON_SKIN"));
		Assert.Empty(EngineHost.exceptions);
	}

	static int[] Unlocked()
	{
		// Checks ids 0 to 11 and returns, in ascending order, those whose Market_Cauldron_ pref is
		// exactly 1.
		return Enumerable.Range(0, 12).Where(id => PlayerPrefs.GetInt("Market_Cauldron_" + id) == 1).ToArray();
	}
}
