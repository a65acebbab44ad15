/*
 * These tests drive the game through scripted input strings and check that each tutorial panel
 * appears at the right moment and that matching analytics event names are recorded in order.
 * Events reads the recorded names. MixAndCollect runs one full drag, mix, wait and collect cycle.
 * Pair picks two owned ingredients whose recipe lookup either fails or gives a result that is
 * still locked. Every test ends by asserting that no engine exceptions were captured.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class TutorialTests : GameTest
{
	/// <summary>
	/// The array is rebuilt on each access, so it holds events logged up to that point, in logging
	/// order, which the sequence asserts rely on.
	/// </summary>
	static string[] Events => Analytics.events.Select(e => e.name).ToArray();

	void MixAndCollect(int a, int b)
	{
		Type("drag Ingredient_" + a + " to Pot", "tap Ingredient_" + b, "tap MixButton", "wait 50", "tap Pot", "tap LANDADOR", "wait 3");
	}

	/// <summary>
	/// With failed true this returns the first owned pair that has no recipe; with false, the first
	/// pair whose recipe result is still locked. Candidates are ordered with a below b, so owned
	/// {0,2,5} gives [0,2], [0,5], [2,5]. First throws if nothing matches, which fails the test.
	/// </summary>
	static int[] Pair(bool failed)
	{
		// Only ingredient objects that currently exist in the scene count as owned, among ids 0 to
		// RoomSlots minus one.
		int[] owned = Enumerable.Range(0, GameScenes.RoomSlots).Where(id => GameObject.Find("Ingredient_" + id) != null).ToArray();
		return owned.SelectMany(a => owned.Where(b => b > a).Select(b => new[] { a, b })).First(pair =>
		{
			ChichenMergeData recipe = RecipesManager.instance.TryGetPairData(pair);
			return failed ? recipe == null : recipe != null && !RoomIngredientsManager.instance.isIngredientUnlocked(recipe.ID);
		});
	}

	[Fact]
	public void TutorialStepsFollowTheFirstMixAndReportEachStep()
	{
		StartNew();
		Assert.True(TutorialManager.onTutorial);
		Type("tap CloudNoButton", "tap TutorialNext0");
		Assert.True(Find("TutorialStep1").activeInHierarchy);
		Type("drag Ingredient_0 to Pot", "tap Ingredient_1");
		Assert.True(Find("TutorialStep2").activeInHierarchy);
		// Tapping a further ingredient must not advance the tutorial; step 3 shows only after
		// MixButton.
		Type("tap Ingredient_2");
		Assert.False(Find("TutorialStep3").activeInHierarchy);
		Type("tap MixButton");
		Assert.True(Find("TutorialStep3").activeInHierarchy);
		Assert.Equal(ePotState.cooking, PotManager.state);
		Type("wait 9");
		Assert.True(Find("TutorialStep4").activeInHierarchy);
		Assert.Equal(ePotState.gather, PotManager.state);
		Type("tap Pot", "tap LANDADOR", "wait 3");
		Assert.True(Find("TutorialStep5").activeInHierarchy);
		// The ingredient id stored under the unlock key must be unlocked once the result is
		// collected.
		Assert.True(RoomIngredientsManager.instance.isIngredientUnlocked(PlayerPrefs.GetInt(PotManager.ingredienttounlockkey)));
		Assert.False(Find("MenuUI").activeInHierarchy);
		Type("tap TutorialNext5", "tap TutorialNext6", "tap TutorialNext7");

		Assert.False(TutorialManager.onTutorial);
		Assert.True(PlayerPrefs.HasKey("TUTORIAL"));
		Assert.True(Find("MenuUI").activeInHierarchy);
		Assert.True(Find("CurrencyUI").activeInHierarchy);
		// Exactly steps 0 to 7, in order, with no duplicates or gaps.
		Assert.Equal(Enumerable.Range(0, 8).Select(i => "TUTORIAL_STEP_" + i), Events.Where(e => e.StartsWith("TUTORIAL_STEP_")));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void ThirdToFifthTravelsShowTheMinigameAlchemistAndHourglassTutorials()
	{
		StartAfterTutorial();
		// The two mixes here come before the mix that must show the minigame tutorial.
		MixAndCollect(0, 2);
		MixAndCollect(0, 3);
		Type("drag Ingredient_0 to Pot", "tap Ingredient_1", "tap MixButton");
		Assert.True(Find("MiniGameTutorial").activeInHierarchy);
		Type("wait 50", "tap Pot", "tap LANDADOR", "wait 3");
		Assert.False(Find("MiniGameTutorial").activeInHierarchy);

		Type("drag Ingredient_1 to Pot", "tap Ingredient_2", "tap MixButton");
		Assert.True(Find("NewCharacterTutorial").activeInHierarchy);
		Assert.Equal(30, Inventory.GetGemCount());
		Type("tap NewCharacterTutorialOK");
		Assert.True(Find("AlchemistsPopup").activeInHierarchy);
		Type("tap AlchemistsClose", "wait 50", "tap Pot", "tap LANDADOR", "wait 3");

		// A pair with a still-locked result is chosen, since earlier mixes may already have
		// unlocked the fixed pairs.
		int[] pair = Pair(false);
		Type("drag Ingredient_" + pair[0] + " to Pot", "tap Ingredient_" + pair[1], "tap MixButton");
		Assert.True(Find("BellTutorial").activeInHierarchy);
		Assert.True(Find("HourGlass").activeInHierarchy);
		Assert.True(Find("HourGlass").GetComponent<Animator>().enabled);
		Type("tap HourGlass");
		Assert.False(Find("HourGlass").GetComponent<Animator>().enabled);
		Assert.Equal(new[] { "TUTORIAL_MINIGAME", "TUTORIAL_ALCHEMIST", "TUTORIAL_HOURGLASS" },
			Events.Where(e => e == "TUTORIAL_MINIGAME" || e == "TUTORIAL_ALCHEMIST" || e == "TUTORIAL_HOURGLASS"));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void EachOfTheFirstThreeFailedMixesShowsItsTrashTutorial()
	{
		StartAfterTutorial();
		int[] pair = Pair(true);
		MixAndCollect(pair[0], pair[1]);
		Assert.True(Find("FirstTrashTutorial").activeInHierarchy);
		Assert.False(Find("BooksButton").GetComponent<UnityEngine.UI.Button>().interactable);
		Type("tap FirstTrashTutorialOK");
		Assert.True(Find("BooksButton").GetComponent<UnityEngine.UI.Button>().interactable);
		// A forced scene transition follows.
		Find("TransitionManager").GetComponent<TransitionManager>().LoadTransitionScene();
		Type("wait 6");
		// Reflection then reads the private static EndTravel delegate.
		Delegate endTravel = (Delegate)typeof(PotManager).GetField("EndTravel", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		// Unity's overloaded == reports destroyed objects as null, so this finds handlers still
		// bound to objects destroyed by the transition.
		Assert.DoesNotContain(endTravel.GetInvocationList(), handler => handler.Target is UnityEngine.Object owner && owner == null);
		// The same failing pair is repeated, so each repeat is another failed mix and brings up
		// the next trash tutorial.
		MixAndCollect(pair[0], pair[1]);
		Assert.True(Find("SecondTrashTutorial").activeInHierarchy);
		Type("tap SecondTrashTutorialOK");
		MixAndCollect(pair[0], pair[1]);
		Assert.True(Find("ThirdTrashTutorial").activeInHierarchy);
		Assert.Equal(new[] { "TUTORIAL_TRASH_ONE", "TUTORIAL_TRASH_TWO", "TUTORIAL_TRASH_THREE" }, Events.Where(e => e.StartsWith("TUTORIAL_TRASH_")));
		Assert.Empty(EngineHost.exceptions);
	}
}
