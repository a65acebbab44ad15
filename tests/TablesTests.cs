/*
 * Cooks all three Book_2 recipes after buying that book, then checks the results, the endBook
 * event, the achievement reported at 100 and the book counts. It ends by reading cells of the
 * Google2u tables both by column name and by index.
 */
using UnityEngine;
using Xunit;

public class TablesTests : GameTest
{
	[Fact]
	public void Book2RecipesCookTheirResultsAndCompletingItReportsItsAchievement()
	{
		StartAfterTutorial();
		Inventory.AddCoins(50);
		Type("tap BooksButton", "tap Book_2Button", "tap BookShopClose");
		Assert.Equal(Books.Book_2, RecipesManager.currentBook);
		Assert.False(Find("Ingredient_3").activeInHierarchy);
		var ended = new System.Collections.Generic.List<Books>();
		// The handler is added after the book switch, so only the three mixes can raise it;
		// exactly one ending, Book_2, is expected.
		PotManager.endBook += ended.Add;

		Type("drag Ingredient_1 to Pot", "tap Ingredient_0", "tap MixButton", "wait 11", "tap Pot");
		Assert.Equal(eDiscoverType.newDiscover, LANDADORActivator.type);
		Assert.Equal("\"Item 2-4\"", Commands.Shown(Find("LANDADORName")));
		Type("tap LANDADOR", "wait 3");
		Assert.True(Find("Ingredient_3").activeInHierarchy);
		Assert.False(RoomIngredientsManager.instance.isIngredientUnlocked(4));

		// The waits of 11, 16 and 36 seconds let each mix finish before the pot is tapped.
		Type("drag Ingredient_0 to Pot", "tap Ingredient_2", "tap MixButton", "wait 16", "tap Pot", "tap LANDADOR", "wait 3");
		Type("drag Ingredient_2 to Pot", "tap Ingredient_1", "tap MixButton", "wait 36", "tap Pot", "tap LANDADOR", "wait 3");
		Assert.Equal(6, RoomIngredientsManager.instance.GetBookCount(Books.Book_2));
		Assert.Equal(new[] { Books.Book_2 }, ended);
		Assert.Contains(("achievement_book_2", 100.0), Social.reported);
		Assert.False(Find("BookComplete").activeInHierarchy);
		Assert.Equal(4, RoomIngredientsManager.instance.GetBookCount(Books.Book_1));
		Assert.Equal("0,1", Google2u.Book_1.Instance.Rows[3].GetStringData("Recipe"));
		// Index 2 is the Recipe column, so the read by index must equal the read by name.
		Assert.Equal("0,1", Google2u.Book_1.Instance.Rows[3][2]);
		Assert.Equal("0,2", Google2u.Book_2.Instance.Rows[4].GetStringData("Recipe"));
		Assert.Equal("0,2", Google2u.Book_2.Instance.Rows[4][2]);
		Assert.Empty(EngineHost.exceptions);
	}
}
