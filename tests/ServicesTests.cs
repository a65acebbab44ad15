/*
 * Covers the game's contact with outside services: local notifications scheduled on focus loss and
 * cancelled on focus gain, the notifications setting, promo codes fetched from a local
 * PromoServer, and cloud saves kept in CloudServices.Store. The cloud tests parse the stored JSON
 * with LitJson into CloudSaveManagerOG.SaveData and compare its ints with PlayerPrefs.
 * StartWithCloudCopyAhead builds the conflict that both save-choice tests start from: consent, the
 * tutorial, an upload, then an edited cloud copy found on the next focus gain.
 */
using System;
using System.Linq;
using LitJson;
using PromoServerStandIn;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

public class ServicesTests : GameTest
{
	static readonly string[] PotTexts = { "Your mixture is ready!", "Psst, psst... come see what your alchemist made.", "The alchemist has something to show you." };

	/// <summary>
	/// Allows a minute either way, because the reminder times are computed from the clock when
	/// focus is lost and not when the test reads DateTime.Now.
	/// </summary>
	static void AssertNear(DateTime expected, DateTime actual)
	{
		Assert.InRange((actual - expected).TotalSeconds, -60, 60);
	}

	[Fact]
	public void LosingFocusWhileCookingSchedulesThePotAndThreeRemindersAndGainingFocusCancelsThem()
	{
		StartAfterTutorial();
		Type("tap Ingredient_0", "tap Ingredient_2", "tap MixButton", "focus off");

		CrossPlatformNotification[] scheduled = NotificationService.Scheduled.ToArray();
		// The four notifications carry ids 1 to 4 in scheduling order: the pot notification first,
		// then reminders about 6 hours, 2 days and 7 days ahead.
		Assert.Equal(new[] { "1", "2", "3", "4" }, scheduled.Select(n => (string)n.UserInfo["id"]));
		Assert.Contains(scheduled[0].AlertBody, PotTexts);
		// The pot notification fires exactly at the pot's end time, which is still ahead of the
		// unbiased clock because the mix has only just started.
		Assert.Equal(PotManager.GetPotEndTime(), scheduled[0].FireDate);
		Assert.True(scheduled[0].FireDate > UnbiasedTime.Instance.Now());
		Assert.Equal("Don't forget to check your mixture. Wonders await!", scheduled[1].AlertBody);
		AssertNear(DateTime.Now.AddHours(6), scheduled[1].FireDate);
		Assert.Equal("Bippity boppity boo!!! What mystical thing have you created?", scheduled[2].AlertBody);
		AssertNear(DateTime.Now.AddDays(2), scheduled[2].FireDate);
		Assert.StartsWith("The Alchademy will be closing soon.", scheduled[3].AlertBody);
		AssertNear(DateTime.Now.AddDays(7), scheduled[3].FireDate);

		Type("focus on");
		Assert.Empty(NotificationService.Scheduled);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void APotAlreadyDoneSchedulesTheForgotReminderThreeMinutesAhead()
	{
		StartAfterTutorial();
		Type("tap Ingredient_0", "tap Ingredient_2", "tap MixButton");
		// Shifting the engine's start time an hour later moves the game clock an hour ahead, so
		// the pot is already done when focus is lost.
		EngineHost.startTime = EngineHost.startTime.AddHours(1);
		Type("focus off");
		Assert.Equal(4, NotificationService.Scheduled.Count);
		// With the pot finished, the first notification becomes the forgot-to-mix text, due three
		// minutes from now, while the count stays at four.
		Assert.Equal("Hey, don't forget to mix ingredients before leaving!", NotificationService.Scheduled[0].AlertBody);
		AssertNear(UnbiasedTime.Instance.Now().AddMinutes(3), NotificationService.Scheduled[0].FireDate);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void TheNotificationsSettingTurnsRemindersOffAndIsKept()
	{
		StartAfterTutorial();
		Type("tap SettingsButton");
		Assert.True(Find("NotificationsCheck").activeSelf);
		Type("tap NotificationsButton");
		Assert.False(Find("NotificationsCheck").activeSelf);
		// Written out before Restart, so the off setting is read back from the prefs file.
		PlayerPrefs.Save();
		Restart();
		Type("tap Ingredient_0", "tap Ingredient_2", "tap MixButton", "focus off");
		// A cooking pot led to four notifications in the first test; here none appear because the
		// setting is off.
		Assert.Equal(ePotState.cooking, PotManager.state);
		Assert.Empty(NotificationService.Scheduled);
		// Turning the setting back on in the same session makes the next focus loss schedule all
		// four again.
		Type("tap SettingsButton", "tap NotificationsButton", "focus off");
		Assert.Equal(4, NotificationService.Scheduled.Count);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void APromoCodeWrittenInSettingsPaysItsBundlesAndARefusedOneShowsTheFailure()
	{
		// Start returns the local server's URL, which is handed to the MivoMex component so that
		// codes are sent there; Stop in finally shuts the server even when an assertion fails.
		string url = PromoServer.Start();
		try
		{
			StartAfterTutorial();
			Get<MivoMex>().URL = url;
			int coins = Inventory.GetCoinCount();
			int gems = Inventory.GetGemCount();

			// Typing a code into the field sends it without a button tap; this code pays 20 gems
			// and 100 coins.
			Type("tap SettingsButton", "type PromoCodeField Gem Box", "wait 3");
			Assert.Equal("\"" + (gems + 20) + "\"", Shown("GemsLabel"));
			Assert.Equal("\"" + (coins + 100) + "\"", Shown("CoinsLabel"));

			// Typing with no text gives no reply, so the reply label stays empty.
			Type("type PromoCodeField", "wait 1");
			Assert.Equal("\"\"", Shown("PromoCodeReply"));

			// With the field as the previous step left it, the first tap pays one coin; the second
			// tap pays nothing and shows the server's refusal text instead.
			Type("tap PromoCodeButton", "wait 3");
			Assert.Equal("\"" + (coins + 101) + "\"", Shown("CoinsLabel"));

			Type("tap PromoCodeButton", "wait 3");
			Assert.Equal("\"" + (coins + 101) + "\"", Shown("CoinsLabel"));
			Assert.Equal("\"(=u.u=)\"", Shown("PromoCodeReply"));
			Assert.Empty(EngineHost.exceptions);
		}
		finally
		{
			PromoServer.Stop();
		}
	}

	[Fact]
	public void WithConsentAfterTheTutorialAMixUploadsTheSave()
	{
		StartNew();
		Type("tap CloudYesButton");
		Assert.False(Find("CloudDialog").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("IsCloudSaveAccepted"));
		Assert.Empty(CloudServices.Store);
		// Skip(1) drops the CloudNoButton tap, because the cloud dialog has already been answered
		// with yes.
		Type(TutorialLines.Skip(1).ToArray());
		Type("tap Ingredient_0", "tap Ingredient_2", "tap MixButton", "wait 30", "tap Pot", "tap LANDADOR", "wait 3");

		CloudSaveManagerOG.SaveData saved = JsonMapper.ToObject<CloudSaveManagerOG.SaveData>(CloudServices.Store[CloudSaveManagerOG.CloudKey]);
		// After the tutorial mix and this one, TravelTimes is 2; the uploaded ints must match the
		// prefs, including the unlock key of item 4 of the first book, and must leave out the
		// consent key itself.
		Assert.Equal(2, PlayerPrefs.GetInt("TravelTimes"));
		Assert.Equal(PlayerPrefs.GetInt("TravelTimes"), saved.ints["TravelTimes"]);
		Assert.Equal(PlayerPrefs.GetInt(RoomIngredientsManager.UnlockKey(Books.Book_1, 4)), saved.ints[RoomIngredientsManager.UnlockKey(Books.Book_1, 4)]);
		Assert.False(saved.ints.ContainsKey("IsCloudSaveAccepted"));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void WithoutConsentNothingIsUploaded()
	{
		StartAfterTutorial();
		// The final focus on gives the game one more chance to upload; the store must stay empty
		// because the tutorial lines refused consent.
		Type("tap Ingredient_0", "tap Ingredient_2", "tap MixButton", "wait 30", "tap Pot", "tap LANDADOR", "wait 3", "focus on");
		Assert.Empty(CloudServices.Store);
		Assert.Empty(EngineHost.exceptions);
	}

	/// <summary>A cloud copy ahead of the device: one more owned item and other coins.</summary>
	static void PutCloudCopyAhead(int coins)
	{
		// Reads the uploaded copy, marks item 40 of the first book unlocked and sets DerpyCounts
		// to the given coins, then writes it back, so the cloud summary counts one more item than
		// the device.
		CloudSaveManagerOG.SaveData cloud = JsonMapper.ToObject<CloudSaveManagerOG.SaveData>(CloudServices.Store[CloudSaveManagerOG.CloudKey]);
		cloud.ints[RoomIngredientsManager.UnlockKey(Books.Book_1, 40)] = 1;
		cloud.ints["DerpyCounts"] = coins;
		CloudServices.Store[CloudSaveManagerOG.CloudKey] = JsonMapper.ToJson(cloud);
	}

	void StartWithCloudCopyAhead()
	{
		StartNew();
		Type("tap CloudYesButton");
		Type(TutorialLines.Skip(1).ToArray());
		Assert.True(CloudServices.Store.ContainsKey(CloudSaveManagerOG.CloudKey));
		PutCloudCopyAhead(777);
		// Losing and regaining focus makes the game compare the two copies; the cloud one is
		// ahead, so ChooseSavePopup must open.
		Type("focus off", "focus on");
		Assert.True(Find("ChooseSavePopup").activeSelf);
	}

	[Fact]
	public void ACloudCopyAheadShowsBothSummariesAndUseCloudReloadsWithTheCloudCoins()
	{
		StartWithCloudCopyAhead();
		string device = Find("DeviceData").GetComponent<TMPro.TextMeshProUGUI>().text;
		string cloud = Find("CloudData").GetComponent<TMPro.TextMeshProUGUI>().text;
		Assert.Contains("Coins: " + PlayerPrefs.GetInt("DerpyCounts"), device);
		Assert.Contains("Coins: 777", cloud);
		// Parses the Items line after its seven-character "Items: " prefix; for example, "Items:
		// 12" gives 12, and the cloud summary must then show 13.
		int deviceItems = int.Parse(device.Split('\n').First(l => l.StartsWith("Items: ")).Substring(7));
		Assert.Contains("Items: " + (deviceItems + 1), cloud);

		// Eight seconds lets the cloud choice take effect before prefs and the coin label are
		// read.
		Type("tap UseCloudButton", "wait 8");
		Assert.Equal(777, PlayerPrefs.GetInt("DerpyCounts"));
		Assert.Equal(1, PlayerPrefs.GetInt(RoomIngredientsManager.UnlockKey(Books.Book_1, 40)));
		Assert.Contains("CoinsLabel \"777\"", Screen());
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void UseDeviceUploadsTheDeviceCopyOverTheCloudCopy()
	{
		StartWithCloudCopyAhead();
		Type("tap UseDeviceButton");
		Assert.False(Find("ChooseSavePopup").activeSelf);
		CloudSaveManagerOG.SaveData saved = JsonMapper.ToObject<CloudSaveManagerOG.SaveData>(CloudServices.Store[CloudSaveManagerOG.CloudKey]);
		// After UseDevice the store holds the device copy again, so neither the 777 coins nor the
		// extra item remains there.
		Assert.False(saved.ints.ContainsKey("DerpyCounts") && saved.ints["DerpyCounts"] == 777);
		Assert.False(saved.ints.ContainsKey(RoomIngredientsManager.UnlockKey(Books.Book_1, 40)));
		Assert.NotEqual(777, PlayerPrefs.GetInt("DerpyCounts"));
		// A later focus gain must not reopen the popup once the cloud holds the device copy.
		Type("focus on");
		Assert.False(Find("ChooseSavePopup").activeSelf);
		Assert.Empty(EngineHost.exceptions);
	}
}
