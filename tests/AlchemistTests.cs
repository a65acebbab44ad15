/*
 * Checks the alchemist skins, the speech bubble, the mood-driven animation speed and the sound
 * settings. The tests drive the room with Type commands and read PlayerPrefs, the displayed
 * sprites, the Google2u text tables, the Animator and SoundManager's two music sources. Skin
 * ownership is kept in PlayerPrefs keys SKIN_n and the chosen skin in SKIN_NOW. Restart is used to
 * check what survives a reload.
 */
using System.Collections.Generic;
using System.Linq;
using Google2u;
using UnityEngine;
using Xunit;

public class AlchemistTests : GameTest
{
	/// <summary>
	/// Fills both slots and mixes; every caller relies on the pot being in cooking afterwards,
	/// which the assert confirms.
	/// </summary>
	void StartCooking()
	{
		Type("drag Ingredient_0 to Pot", "tap Ingredient_2", "tap MixButton");
		Assert.Equal(ePotState.cooking, PotManager.state);
	}

	[Fact]
	public void BuyingARandomAlchemistDressesTheRoomAlchemistAndAnOwnedOneCanBeChosen()
	{
		StartAfterTutorial();
		// 25 gems is the exact price, since the balance must be 0 after the purchase.
		Inventory.AddGem(25);
		Type("tap AlchemistsButton", "tap UnlockAlchemistButton", "tap YesButton");
		// The bought skin is random but is never 0, the skin shown before any purchase; its number
		// builds the expected sprite names below.
		int bought = PlayerPrefs.GetInt("SKIN_NOW");
		Assert.NotEqual(0, bought);
		Assert.Equal(1, PlayerPrefs.GetInt("SKIN_" + bought));
		Assert.Equal(0, Inventory.GetGemCount());
		Assert.Equal("[face-" + bought + "]", Shown("AlchemistHead"));
		Assert.Equal("[body-" + bought + "]", Shown("AlchemistBody"));
		Assert.Equal("[hands-" + bought + "]", Shown("AlchemistHands"));
		Assert.Equal("[face-" + bought + "]", Shown("AlchemistSelected"));
		Assert.Contains("SFX_New alchemist", EngineHost.playedClips);

		// Choosing mirror 0 switches the room back to the default skin.
		Type("tap AlchemistMirror0");
		Assert.Equal("[face-0]", Shown("AlchemistHead"));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void ThePortraitShowsTheChosenAlchemist()
	{
		StartAfterTutorial();
		Assert.Equal("[character0]", Shown("AlchemistPortrait"));
		// Marking skin 3 as owned in PlayerPrefs lets its mirror be chosen without paying; after
		// Restart both the head and the portrait show it, so the choice is saved.
		PlayerPrefs.SetInt("SKIN_3", 1);
		Type("tap AlchemistsButton", "tap AlchemistMirror3");
		Restart();
		Assert.Equal("[face-3]", Shown("AlchemistHead"));
		Assert.Equal("[character3]", Shown("AlchemistPortrait"));
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void TheSpeechBubbleSpeaksOnlyWhileCookingWithGeneralLinesOrTheChosenAlchemistsOwn()
	{
		StartAfterTutorial();
		PlayerPrefs.SetInt("SKIN_2", 1);
		Type("tap AlchemistsButton", "tap AlchemistMirror2", "tap AlchemistsClose", "tap Alchemist");
		// Tapping the alchemist while the pot is idle shows no bubble.
		Assert.False(Find("SpeechBubble").activeInHierarchy);

		StartCooking();
		// General lines are column 0 of every Speech_Bubbles row; skin 2's own lines are rows 6 to
		// 8 of Alchemists_Bubbles.
		HashSet<string> general = new HashSet<string>(Speech_Bubbles.Instance.Rows.Select(r => r.GetStringDataByIndex(0)));
		string[] own = Enumerable.Range(6, 3).Select(i => Alchemists_Bubbles.Instance.Rows[i].GetStringDataByIndex(0)).ToArray();
		List<string> said = new List<string>();
		// Forty taps, each after hiding the bubble and invoking onClick directly, sample the
		// random choice often enough to hit at least one of the skin's own lines.
		for (int i = 0; i < 40; i++)
		{
			Find("SpeechBubble").SetActive(false);
			Find("Alchemist").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
			said.Add(Find("SpeechText").GetComponent<TMPro.TextMeshPro>().text);
		}
		Assert.True(Find("SpeechBubble").activeInHierarchy);
		Assert.All(said, line => Assert.True(general.Contains(line) || own.Contains(line), line));
		Assert.Contains(said, line => own.Contains(line));

		// Once the travel is collected, the bubble is hidden again.
		Type("wait 11", "tap Pot", "tap LANDADOR", "wait 3");
		Assert.False(Find("SpeechBubble").activeInHierarchy);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void TapsWhileCookingRaiseTheMoodWhichDecaysAndResetsWithTheTravel()
	{
		StartAfterTutorial();
		Animator animator = Find("Alchemist").GetComponent<Animator>();
		StartCooking();
		Type("tap Alchemist");
		// Taps while cooking raise the animator speed: one tap gives 1.4 and four give 2.5, six
		// seconds of decay bring it to 1.9, and collecting the travel resets the speed to 1 and
		// moodLevel to 0.
		Assert.Equal(1.4f, animator.speed);
		Type("tap Alchemist", "tap Alchemist", "tap Alchemist");
		Assert.Equal(2.5f, animator.speed);
		Type("wait 6");
		Assert.Equal(1.9f, animator.speed);
		Type("wait 4", "tap Pot", "tap LANDADOR", "wait 3");
		Assert.Equal(1f, animator.speed);
		Assert.Equal(0, AlchemistMood.moodLevel);
		Assert.Empty(EngineHost.exceptions);
	}

	[Fact]
	public void MusicCookingLayerEffectsMuteAndVolume()
	{
		StartAfterTutorial();
		SoundManager sound = SoundManager.instance;
		// At start the loop music plays, and the cauldron and giggle effects have already sounded.
		Assert.Equal("BGM_Loop", sound.MusicSource.clip.name);
		Assert.True(sound.MusicSource.isPlaying);
		Assert.Contains("SFX_Item Cauldron1", EngineHost.playedClips);
		Assert.Contains("SFX_Giggle2", EngineHost.playedClips);

		StartCooking();
		Assert.Contains(EngineHost.playedClips, clip => clip.StartsWith("SFX_Pop"));
		// Cooking starts the cooking layer on the second source, and its volume reaches 0.7 after
		// eight seconds.
		Assert.Equal("BGM_Cooking", sound.MusicSource2.clip.name);
		Assert.True(sound.MusicSource2.isPlaying);
		Type("wait 8");
		Assert.Equal(0.7f, sound.MusicSource2.volume);

		Type("tap SettingsButton", "tap VolumeDown");
		Assert.Contains("SFX_Tap1", EngineHost.playedClips);
		// One VolumeDown step saves a level of 0.3 and sets the main source to 0.18, which is 0.6
		// times the level; the same factor gives 0.6 at level 1 below.
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("MUSIC_LEVEL"), 3);
		Assert.Equal(0.18f, sound.MusicSource.volume, 3);
		Type("tap VolumeUp");
		Assert.Equal(1f, PlayerPrefs.GetFloat("MUSIC_LEVEL"), 3);
		sound.SaveNewMusicVolume();
		Assert.Equal(1f, PlayerPrefs.GetFloat("MUSIC_LEVEL"), 3);
		// While muted, collecting and tapping an ingredient play no item or new-item sound, and
		// the cooking layer stays at 0 even after another volume step.
		Type("tap MuteButton", "tap SettingsClose");
		EngineHost.playedClips.Clear();
		Type("wait 4", "tap Pot", "tap LANDADOR", "wait 3", "tap Ingredient_0");
		Assert.DoesNotContain(EngineHost.playedClips, clip => clip.StartsWith("SFX_Item") || clip.StartsWith("SFX_New"));
		Assert.Equal(0.6f, sound.MusicSource.volume, 3);
		Assert.Equal(0f, sound.MusicSource2.volume);
		Type("tap SettingsButton", "tap VolumeDown", "tap SettingsClose");
		Assert.Equal(0f, sound.MusicSource2.volume);
		Assert.DoesNotContain(EngineHost.playedClips, clip => clip.StartsWith("SFX_"));

		// Mute survives a restart, and unmuting brings the cauldron sound back.
		Restart();
		Assert.True(SoundManager.instance.Muted);
		Type("tap SettingsButton", "tap UnmuteButton", "tap SettingsClose", "tap Ingredient_0");
		Assert.Contains(EngineHost.playedClips, clip => clip.StartsWith("SFX_Item Cauldron"));
		Assert.Empty(EngineHost.exceptions);
	}
}
