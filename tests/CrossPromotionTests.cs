/*
 * Checks the cross-promotion interstitial, the more-games list and the banner, using game lists
 * and images read as file URIs from the test data folder. Tests read the promo components,
 * CanvasManager's Escape block, the last opened URL and the Analytics events. The list normally
 * comes from CrossPromotionState. One test clears it and hands it in later through SetGames.
 */
using System;
using System.IO;
using System.Linq;
using RensaVia.CrossPromotion;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class CrossPromotionTests : GameTest
{
	static string Data(string file)
	{
		// Builds an absolute file URI under the test output's data/crosspromo folder.
		return new Uri(Path.Combine(AppContext.BaseDirectory, "data", "crosspromo", file)).AbsoluteUri;
	}

	void StartReturningPlayer()
	{
		StartAfterTutorial();
		// Saving PlayerPrefs before the restart makes the next start see a returning player.
		PlayerPrefs.Save();
		Restart();
	}

	[Fact]
	public void AReturningPlayerSeesAnotherGamesPromoAndItsLinkOpensTheStore()
	{
		StartReturningPlayer();
		HyperCrossInterstatial promo = Get<HyperCrossInterstatial>();
		Assert.True(Find("CrossPromoUI").activeSelf);
		Assert.Equal("Game Two", promo.game.name);
		Assert.Contains("CrossPromoImage [(image)]", Screen());
		// Escape is blocked while the promo is open, and closing it lifts the block.
		Assert.True(CanvasManager.isBlockedEscapeKey);
		Type("tap CrossPromoInstall");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.gametwo", EngineHost.lastOpenedURL);
		Type("tap CrossPromoClose");
		Assert.False(Find("CrossPromoUI").activeSelf);
		Assert.False(CanvasManager.isBlockedEscapeKey);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void ANewPlayerInTheTutorialSeesNoPromo()
	{
		StartNew();
		// Even after 12 s, a player still in the tutorial gets no promo.
		Type("wait 12");
		Assert.False(Find("CrossPromoUI").activeSelf);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void TheGamesListFillsIconsNamesInstallButtonsAndTheBanner()
	{
		StartReturningPlayer();
		Type("tap CrossPromoClose", "tap MoreGamesButton");
		string screen = Screen();
		Assert.Contains("MoreGame0Name \"Game One\"", screen);
		Assert.Contains("MoreGame1Name \"Game Two\"", screen);
		Assert.Contains("MoreGame2Name \"Game Three\"", screen);
		Assert.Contains("MoreGame2Icon [(image)]", screen);
		Assert.Contains("CrossPromoBanner * [(image)]", screen);
		Assert.Equal("Game Two", Get<HyperCrossGameBanner>().game.name);
		Type("tap MoreGame2Install");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.gamethree", EngineHost.lastOpenedURL);
		// Platform is static and switched to iPhone for one tap so that the App Store link is
		// used; finally restores Android for later tests.
		Application.platform = RuntimePlatform.IPhonePlayer;
		try
		{
			Type("tap MoreGame1Install");
		}
		finally
		{
			Application.platform = RuntimePlatform.Android;
		}
		Assert.Equal("https://apps.apple.com/app/id1000000002", EngineHost.lastOpenedURL);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void AListArrivingDuringTheWaitStillPicksAPromoOtherThanThisGame()
	{
		StartAfterTutorial();
		// Pointing the list URL at a missing file and clearing the games makes the next scene
		// start with no list.
		GameScenes.gamesListURL = Data("missing.json");
		CrossPromotionState.games = null;
		HyperCrossInterstatial old = Get<HyperCrossInterstatial>();
		Find("TransitionManager").GetComponent<TransitionManager>().LoadTransitionScene();
		HyperCrossInterstatial promo = null;
		// Runs up to 1000 frames until a promo component other than the old scene's exists.
		for (int i = 0; i < 1000 && promo == null; i++)
		{
			EngineHost.Frame();
			promo = EngineHost.AllObjects().Select(go => go.GetComponent<HyperCrossInterstatial>()).FirstOrDefault(c => c != null && c != old);
		}
		EngineHost.Run(0.5f);
		// Half a second in, the promo still has no game.
		Assert.Null(promo.game);
		// The list arrives only now, and the promo must then pick Game Two or Game Three, never
		// This Game.
		CrossPromotionState.SetGames(new[]
		{
			new HyperGame { name = "This Game", intersitial = Data("game_one_interstitial.png"), androidLink = "https://example.com/this-game", cross_promotion = 2 },
			new HyperGame { name = "Game Two", intersitial = Data("game_two_interstitial.png"), androidLink = "https://example.com/two", cross_promotion = 1 },
			new HyperGame { name = "Game Three", intersitial = Data("game_three_interstitial.png"), androidLink = "https://example.com/three", cross_promotion = 1 },
		});
		Type("wait 8");
		Assert.Contains(promo.game.name, new[] { "Game Two", "Game Three" });
		Assert.True(promo.uiGO.activeInHierarchy);
		Type("tap CrossPromoInstall");
		// Install opens the chosen game's Android link and logs a Cross Promo Click with its name.
		Assert.Equal(promo.game.androidLink, EngineHost.lastOpenedURL);
		Assert.Contains(Analytics.events, e => e.name == "Cross Promo Click" && (string)e.data["Game Name"] == promo.game.name);
		Assert.Empty(EngineHost.exceptions);
	}
}
