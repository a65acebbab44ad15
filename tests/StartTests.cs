using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void NewPlayerPlaysTheFirstMixAndCollection()
	{
		StartNew();
		Assert.True(TutorialManager.onTutorial);
		Type("tap CloudNoButton", "tap TutorialNext0", "drag Ingredient_0 to Pot", "tap Ingredient_1", "tap MixButton");
		Assert.Equal(ePotState.cooking, PotManager.state);
		Type("wait 9");
		Assert.Equal(ePotState.gather, PotManager.state);
		Type("tap Pot", "tap LANDADOR", "wait 3");
		Assert.True(RoomIngredientsManager.instance.isIngredientUnlocked(PlayerPrefs.GetInt(PotManager.ingredienttounlockkey)));
		Assert.Empty(EngineHost.exceptions);
	}
}
