using System;
using System.Collections;
using System.Reflection;
using Google2u;
using UnityEngine;
using Xunit;

public class TablesTests : GameTest
{
	static readonly string[] itemColumns = { "_EN", "_ESP", "_PT", "_CN_Simplificado", "_CN_Tradicional", "_RUS" };
	static readonly string[] gameColumns = { "_ENG", "_ESP", "_pt_BR", "_CN_Simplificado", "_CN_Tradicional", "_RUS" };

	static IList Rows(string table)
	{
		Type type = typeof(PotManager).Assembly.GetType("Google2u." + table);
		object instance = type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null);
		return (IList)type.GetField("Rows").GetValue(instance);
	}

	static string Column(object row, string column) => (string)row.GetType().GetField(column).GetValue(row);

	[Fact]
	public void EveryBookAndLanguageReadsItsOwnTables()
	{
		StartNew();
		for (int language = 0; language < 6; language++)
		{
			LanguageWizard.setCurrentLangaugeByID(language);
			foreach (Books book in Enum.GetValues(typeof(Books)))
			{
				RecipesManager.currentBook = book;
				IList items = Rows(book.ToString());
				IList names = Rows(book + "_Names");
				Assert.Equal(items.Count, names.Count);
				for (int id = 0; id < items.Count; id++)
				{
					Assert.Equal(Column(names[id], itemColumns[language]), LanguageWizard.GetItemName(id, book));
					Assert.Equal(Column(items[id], itemColumns[language]), LanguageWizard.GetItemDescription(id));
				}
				Assert.Equal(Column(Rows("Books")[(int)book], gameColumns[language]), LanguageWizard.GetBookName((int)book));
			}
			foreach (Game.rowIds key in Enum.GetValues(typeof(Game.rowIds)))
			{
				string text = LanguageWizard.GetGameText(key);
				Assert.Equal(Column(Game.Instance.Rows[(int)key], gameColumns[language]), text);
				Assert.Equal(key.ToString(), Game.Instance.rowNames[(int)key]);
			}
		}
		LanguageWizard.setCurrentLangaugeByID(0);
		Assert.Equal("Abundance", LanguageWizard.GetBookName((int)Books.Abundance));
		Assert.Equal("Bloody Fang", LanguageWizard.GetItemName(4, Books.Book_1));
		Assert.Equal("Item 2-4", LanguageWizard.GetItemName(3, Books.Book_2));
		LanguageWizard.setCurrentLangaugeByID(1);
		Assert.Equal("Abundancia", LanguageWizard.GetBookName(0));
		Assert.Equal("Objeto 2-4", LanguageWizard.GetItemName(3, Books.Book_2));
	}

	[Fact]
	public void Book2RecipesCookTheirResultsAndCompletingItReportsItsAchievement()
	{
		StartAfterTutorial();
		Inventory.AddCoins(50);
		Type("tap BooksButton", "tap Book_2Button", "tap BookShopClose");
		Assert.Equal(Books.Book_2, RecipesManager.currentBook);
		Assert.False(Find("Ingredient_3").activeInHierarchy);
		var ended = new System.Collections.Generic.List<Books>();
		PotManager.endBook += ended.Add;

		Type("drag Ingredient_1 to Pot", "tap Ingredient_0", "tap MixButton", "wait 11", "tap Pot");
		Assert.Equal(eDiscoverType.newDiscover, LANDADORActivator.type);
		Assert.Equal("\"Item 2-4\"", Commands.Shown(Find("LANDADORName")));
		Type("tap LANDADOR", "wait 3");
		Assert.True(Find("Ingredient_3").activeInHierarchy);
		Assert.False(RoomIngredientsManager.instance.isIngredientUnlocked(4));

		Type("drag Ingredient_0 to Pot", "tap Ingredient_2", "tap MixButton", "wait 16", "tap Pot", "tap LANDADOR", "wait 3");
		Type("drag Ingredient_2 to Pot", "tap Ingredient_1", "tap MixButton", "wait 36", "tap Pot", "tap LANDADOR", "wait 3");
		Assert.Equal(6, RoomIngredientsManager.instance.GetBookCount(Books.Book_2));
		Assert.Equal(new[] { Books.Book_2 }, ended);
		Assert.Contains(("achievement_book_2", 100.0), Social.reported);
		Assert.False(Find("BookComplete").activeInHierarchy);
		Assert.Equal(4, RoomIngredientsManager.instance.GetBookCount(Books.Book_1));
		Assert.Empty(EngineHost.exceptions);
	}
}
