/*
 * Drives the game through its settings popup to switch languages, and checks each label's text,
 * TMP font and font material on the settings popup, the book shop, the daily deal timer and a
 * scheduled notification. The choice is kept in PlayerPrefs under CURRENT_LANGUAGE, so
 * PlayerPrefs.Save followed by Restart brings it back. The second test sets
 * Application.systemLanguage before a first start to show that a new player gets that language
 * until English is picked.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class LanguageTests : GameTest
{
	/// <summary>
	/// Find uses First, so an unknown name throws; an object without a TextMeshProUGUI gives null
	/// here.
	/// </summary>
	static TextMeshProUGUI Label(string name)
	{
		return Find(name).GetComponent<TextMeshProUGUI>();
	}

	[Fact]
	public void SwitchingLanguageChangesTextsAndFontsAndIsKept()
	{
		StartAfterTutorial();
		Type("tap SettingsButton");
		Assert.Equal("Settings", Label("SettingsPopupTitle").text);
		Assert.Equal("FinkHeavy SDF", Label("SettingsPopupTitle").font.name);

		Type("tap Language_Russian");
		Assert.Equal("Настройки", Label("SettingsPopupTitle").text);
		Assert.Equal("Cyr", Label("SettingsPopupTitle").font.name);
		Assert.Equal("Cyr2", Label("SettingsPopupTitle").fontMaterial.name);
		Assert.Equal("Cyr", Label("NotificationsLabel").font.name);
		Type("tap SettingsClose", "tap BooksButton");
		Assert.Equal("Изобилие", Label("Book_1Name").text);
		Assert.Equal("Cyr", Label("Book_1Name").font.name);

		Type("tap BookShopClose", "tap SettingsButton", "tap Language_Spanish");
		Assert.Equal("Ajustes", Label("SettingsPopupTitle").text);
		Assert.Equal("FinkHeavy SDF", Label("SettingsPopupTitle").font.name);
		Type("tap Language_Portuguese", "tap SettingsClose", "tap BooksButton", "tap BookShopClose", "tap DailyDealButton");
		Assert.StartsWith("\"Recompensa diária em: ", Shown("DealTimer"));
		Type("tap DailyDealClose", "tap SettingsButton");

		Type("tap Language_ChineseTraditional");
		// Restart reloads prefs from the test's file, so the choice is written out first or it
		// would not survive.
		PlayerPrefs.Save();
		Restart();
		Type("tap SettingsButton");
		Assert.Equal("設置", Label("SettingsPopupTitle").text);
		Assert.Equal("CHTrad", Label("SettingsPopupTitle").font.name);
		Type("tap Ingredient_0", "tap Ingredient_2", "tap MixButton", "focus off");
		// Scheduled[1] is the reminder that ServicesTests checks in English; here it must come out
		// in Chinese Traditional.
		Assert.Equal("別忘了看你攪拌的結果，奇蹟等著你哦！", VoxelBusters.NativePlugins.NotificationService.Scheduled[1].AlertBody);

		// The value 9 is written straight into the key rather than picked in the popup; after the
		// restart the title must read in English and no exception may be logged.
		PlayerPrefs.SetInt("CURRENT_LANGUAGE", 9);
		PlayerPrefs.Save();
		Restart();
		Type("tap SettingsButton");
		Assert.Equal("Settings", Label("SettingsPopupTitle").text);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void ANewPlayerGetsTheSystemLanguageAndChineseSimplifiedItsOwnFont()
	{
		Application.systemLanguage = SystemLanguage.ChineseSimplified;
		try
		{
			StartNew();
			Assert.Equal("是", Label("CloudYesLabel").text);
			Assert.Equal("CHSimp", Label("CloudYesLabel").font.name);
			Type(TutorialLines);
			Type("tap SettingsButton");
			Assert.Equal("CHSimp2", Label("SettingsPopupTitle").fontMaterial.name);
			Type("tap Language_English");
			Assert.Equal("Settings", Label("SettingsPopupTitle").text);
			Assert.Equal(0, PlayerPrefs.GetInt("CURRENT_LANGUAGE"));
			Assert.Empty(EngineHost.exceptions);
		}
		finally
		{
			// Boot skips static fields in UnityEngine namespaces, so the system language is put
			// back in finally for the tests that follow.
			Application.systemLanguage = SystemLanguage.English;
		}
	}
}
