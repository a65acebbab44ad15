/*
 * Checks visual state that the screen printout alone does not show: the Fader's alpha and raycast
 * blocking around its callback, the discovery popup's turning light and fading tap hint, the
 * MoreGames button tied to the TUTORIAL pref, a transition that reloads the game scene, and the
 * Space key's random three-part name. Each test reads component fields straight from the objects
 * EngineHost tracks, and uses EngineHost.Run or Frame to step time more finely than a typed wait.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using Xunit;

public class ScreenEffectsTests : GameTest
{
	[Fact]
	public void FaderClearsTheSceneAndFadeInOutActsWhileCovered()
	{
		StartNew();
		Image image = Find("Fader").GetComponent<Image>();
		Assert.Equal(0f, image.color.a);
		// -1 marks a callback that has not run yet; the alpha captured inside it must be 1, which
		// shows that the action fires while the screen is fully covered.
		float coveredAt = -1;
		Get<Fader>().FadeINOUT(() => coveredAt = image.color.a);
		// After 0.2 seconds the fade is still under way, so there is no callback yet, but the
		// image already blocks raycasts and taps cannot reach the scene beneath.
		EngineHost.Run(0.2f);
		Assert.Equal(-1f, coveredAt);
		Assert.True(image.raycastTarget);
		Type("wait 2");
		Assert.Equal(1f, coveredAt);
		Assert.Equal(0f, image.color.a);
		Assert.False(image.raycastTarget);
	}

	[Fact]
	public void DiscoveryPopupSpinsItsLightAndItsTapHintFadesInThenHides()
	{
		StartAfterTutorial();
		Type("drag Ingredient_0 to Pot", "tap Ingredient_2", "tap MixButton", "wait 11", "tap Pot");
		Transform light = Find("LANDADORLight").transform;
		Image hint = Find("TapHint").GetComponent<Image>();
		Assert.True(hint.gameObject.activeInHierarchy);
		Assert.True(Find("NameObject").activeInHierarchy);
		float angle = light.localEulerAngles.z;
		EngineHost.Frame();
		Assert.NotEqual(angle, light.localEulerAngles.z);
		// The range admits an alpha up to 1.01, so a small overshoot past full opacity still
		// passes.
		Assert.InRange(hint.color.a, 1f, 1.01f);
		Type("wait 1.5");
		Assert.False(hint.gameObject.activeInHierarchy);
		Assert.Equal(0f, hint.color.a);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void MoreGamesShowsOnlyWhileTheTutorialKeyExists()
	{
		StartAfterTutorial();
		Assert.True(Find("MoreGamesButton").activeInHierarchy);
		PlayerPrefs.DeleteKey("TUTORIAL");
		// Deactivating and then reactivating MenuUI makes the button's visibility be decided again
		// now that the key is gone.
		Find("MenuUI").SetActive(false);
		Find("MenuUI").SetActive(true);
		Assert.False(Find("MoreGamesButton").activeSelf);
	}

	[Fact]
	public void TransitionReloadsTheGameSceneKeepingTheTestCanvas()
	{
		StartAfterTutorial();
		GameObject canvas = Find("Canvas");
		GameObject testCanvas = Find("TestCanvas");
		Inventory.AddCoins(42);
		Assert.False(Find("UploadButton").activeSelf);
		Type("tap SettingsButton", "tap TestButtonsButton", "tap SettingsClose");
		Assert.True(Find("DownloadButton").activeInHierarchy);
		Type("tap UploadButton");
		Assert.True(CloudServices.Store.ContainsKey(CloudSaveManagerOG.CloudKey));

		// Starts the transition from the first TransitionManager whose transtionScene flag is
		// false.
		EngineHost.AllObjects().Select(go => go.GetComponent<TransitionManager>()).First(t => t != null && !t.transtionScene).LoadTransitionScene();
		Type("wait 6");
		Assert.Null(GameObject.Find("GameSplashImage"));
		Assert.NotSame(canvas, GameObject.Find("Canvas"));
		// The 42 coins added before the transition must show in the reloaded scene's label, and
		// the test canvas must be the same instance as before.
		Assert.Equal("\"42\"", Commands.Shown(GameObject.Find("CoinsLabel")));
		Type("tap FreeCoinsButton", "wait 3");
		Assert.Equal(72, Inventory.GetCoinCount());
		Assert.Contains(testCanvas, EngineHost.AllObjects());
		Assert.True(testCanvas.transform.GetChild(0).gameObject.activeSelf);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void SpaceRerollsAThreeWordName()
	{
		StartNew();
		GetRandomFromTables tables = Get<GetRandomFromTables>();
		Type("key Space");
		string name = Commands.Shown(Find("SpellName")).Trim('"');
		Assert.True(IsName(tables, name), name);
	}

	static bool IsName(GetRandomFromTables t, string name)
	{
		// A valid name is a rowNames3 entry, a space, a rowNames2 entry, a space and a rowNames
		// entry; for example "A B C" passes if A is in rowNames3, B in rowNames2 and C in
		// rowNames. Every matching prefix is tried, so entries that contain spaces or start with
		// another entry are still split correctly.
		return t.rowNames3.Where(a => name.StartsWith(a + " ")).Select(a => name.Substring(a.Length + 1))
			.Any(rest => t.rowNames2.Where(b => rest.StartsWith(b + " ")).Any(b => t.rowNames.Contains(rest.Substring(b.Length + 1))));
	}
}
