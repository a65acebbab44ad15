// The game scene (build index 1): the room (cauldron, alchemist, room ingredients, golden ingredient, golem,
// coins), the discovery popup, the managers and the canvas. Objects are made in the order of the scene's
// hierarchy; their Awake runs in that order once the scene is built (the Canvas and the tutorial first, as
// the script execution order puts them: the tutorial wipes a new player's prefs before others read them).
using System.Collections.Generic;
using Google2u;
using RensaVia.CrossPromotion;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using ZenmeNo;

public static partial class GameScenes
{
	/// <summary>Room ingredient slots: slot i shows the item with ID i (the largest book has 46 items).</summary>
	public const int RoomSlots = 48;

	/// <summary>Positions of the room (world units; the view is the world).</summary>
	static readonly Vector3 PotPosition = new Vector3(0, -3f, 0);

	// The scene's objects that other parts of the scene refer to.
	class Parts
	{
		public GameObject canvas, gameUI, menuUI, currencyUI, mixButton, cloudDialogGO, shopPopup, alchemistButtons;
		public CanvasManager canvasManager;
		public TutorialManager tutorial;
		public PotManager pot;
		public PlayerInputManager input;
		public GameObject hourGlass, landador, shareButton, purpleBG, shareBG, shareLogo, alchemistsPopup, bookShopPopup;
		public ScaleTweenV2 coinsTween, gemsTween, booksTween;
		public Transform coinsCounter, gemsCounter;
		public RectTransform booksButton, shareArea;
		public SoundManager sound;
		public SuperSonicManager ads;
		public ZenmeNoManager store;
		public MivoMex promo;
		public HyperCrossActions crossActions;
		public HyperCrossInterstatial crossInterstitial;
		public CloudSaveManagerOG cloud;
		public ChooseSavePopup chooseSave;
		public TransitionManager transition;
		public GameShare gameShare;
		public BookShop bookShop;
		public GenericGameStore alchemistStore, cauldronStore;
		public GenericSkinManager alchemistSkin, cauldronSkin;
		public SpriteRenderer alchemistHead, alchemistBody, alchemistHands, potBody;
		public WizardSkinManager wizard;
		public ParticleController particles;
		public GameObject fader;
		public CanvasGroup canvasGroup;
		public Camera shareCamera;
		public CharacterDialogues dialogues;
		public Button testButtons;
	}

	static void BuildGame()
	{
		Parts s = new Parts();

		// The canvas and the tutorial come first (see the top of this file); the rest of the canvas is
		// filled in below, once the room it refers to exists.
		s.canvas = UI("Canvas", null, 0, 0, 1080, 1920);
		s.canvasManager = s.canvas.AddComponent<CanvasManager>();
		s.canvasGroup = s.canvas.AddComponent<CanvasGroup>();
		GameObject tutorialGO = UI("Tutorial", s.canvas.transform);
		s.tutorial = tutorialGO.AddComponent<TutorialManager>();

		BuildManagers(s);
		BuildRoom(s);
		BuildLANDADOR(s);
		BuildShare(s);
		BuildCanvas(s);
		BuildTutorial(s, tutorialGO);
		WireManagers(s);
		BuildTestCanvas(s);
	}

	// ---------------------------------------------------------------- managers

	static void BuildManagers(Parts s)
	{
		GameObject camera = Go("Main Camera", null, 0, 0);
		camera.tag = "MainCamera";
		camera.transform.localPosition = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		AudioListener listener = camera.AddComponent<AudioListener>();

		// Sound: the music sources and the clip library that PlaySound looks up by name.
		GameObject soundGO = Go("SoundManager", null);
		s.sound = soundGO.AddComponent<SoundManager>();
		s.sound.MusicSource = Go("Music", soundGO.transform).AddComponent<AudioSource>();
		s.sound.MusicSource.playOnAwake = false;
		s.sound.MusicSource.loop = true;
		s.sound.MusicSource2 = Go("CookingMusic", soundGO.transform).AddComponent<AudioSource>();
		s.sound.MusicSource2.playOnAwake = false;
		s.sound.output = listener;
		s.sound.introSong = Clip("BGM_Intro", 12f);
		s.sound.loopedSong = Clip("BGM_Loop", 96f);
		s.sound.secondLayer = Clip("BGM_Cooking", 96f);
		foreach (string sfx in new[] { "SFX_Item Cauldron1", "SFX_Item Cauldron2", "SFX_New item", "SFX_New trash", "SFX_Grab Item",
			"SFX_Money coin", "SFX_Money gems", "SFX_New alchemist" })
		{
			s.sound.Clips.Add(Clip(sfx, 0.6f));
		}
		s.sound.giggleClips = new[] { Clip("SFX_Giggle1", 1f), Clip("SFX_Giggle2", 1f), Clip("SFX_Giggle3", 1f) };
		s.sound.bubblePops = new[] { Clip("SFX_Pop1", 0.3f), Clip("SFX_Pop2", 0.3f), Clip("SFX_Pop3", 0.3f) };
		s.sound.pageClips = new[] { Clip("SFX_Page1", 0.5f), Clip("SFX_Page2", 0.5f) };
		s.sound.playRandomTap = new[] { Clip("SFX_Tap1", 0.2f), Clip("SFX_Tap2", 0.2f), Clip("SFX_Tap3", 0.2f) };

		GameObject managers = Go("Managers", null);
		managers.AddComponent<RecipesManager>();
		managers.AddComponent<AlchademyGooglePlay>();
		s.cloud = managers.AddComponent<CloudSaveManagerOG>();
		managers.AddComponent<ScreenTaker>();

		GameObject ads = Go("SuperSonicManager", null);
		s.ads = ads.AddComponent<SuperSonicManager>();

		GameObject iap = Go("ZenmeNoManager", null);
		s.store = iap.AddComponent<ZenmeNoManager>();

		GameObject promo = Go("MivoMex", null);
		s.promo = promo.AddComponent<MivoMex>();
		if (promoURL != null)
		{
			s.promo.URL = promoURL;
		}

		GameObject cross = Go("HyperCrossActions", null);
		s.crossActions = cross.AddComponent<HyperCrossActions>();
		s.crossActions.URL = gamesListURL;

		GameObject transition = Go("TransitionManager", null);
		s.transition = transition.AddComponent<TransitionManager>();
		s.transition.transtionScene = false;
	}

	// ---------------------------------------------------------------- the room

	static void BuildRoom(Parts s)
	{
		GameObject room = Go("Room", null);
		SpriteObj("RoomBackground", room.transform, "room_background", 0, 0, -10);

		// The tutorial's shade: over the pot at first, below it from the second step on.
		SpriteRenderer shade = SpriteObj("TutorialBG", room.transform, "tutorial_shade", 0, 0, 50);
		s.tutorial.BGTutorialRenderer = shade;
		s.tutorial.OverPot = 50;
		s.tutorial.BelowPot = 5;

		// Room ingredients: eight to a shelf, clear of the pot.
		GameObject shelves = Go("Ingredients", room.transform);
		ScreenIngredient[] slots = new ScreenIngredient[RoomSlots];
		ScaleTweenV2[] slotTweens = new ScaleTweenV2[RoomSlots];
		for (int i = 0; i < RoomSlots; i++)
		{
			GameObject slot = Go("Ingredient_" + i, shelves.transform, -3.5f + (i % 8), 4.5f - 0.8f * (i / 8));
			SpriteRenderer sr = AddSprite(slot, null, 10);
			AddBox(slot, 0.6f, 0.6f);
			slots[i] = slot.AddComponent<ScreenIngredient>();
			slots[i].ID = i;
			slots[i].renderer = sr;
			slotTweens[i] = slot.AddComponent<ScaleTweenV2>();
		}

		GameObject roomManager = Go("RoomIngredientsManager", null);
		RoomIngredientsManager ingredients = roomManager.AddComponent<RoomIngredientsManager>();
		ingredients.roomIngredients = slots;
		ingredients.failedMixSprite = Art("failed_mix");

		BuildPot(s, room.transform, slotTweens);
		BuildAlchemist(s, room.transform);

		// The picked-up ingredient that follows the pointer.
		GameObject input = Go("PlayerInputManager", null);
		PlayerInputManager pim = input.AddComponent<PlayerInputManager>();
		SpriteRenderer drag = SpriteObj("DragIngredient", room.transform, null, 0, 0, 40);
		drag.gameObject.SetActive(false);
		pim.dragRender = drag;
		s.input = pim;

		// The golden ingredient: shown on its schedule, a tap pays a coin.
		GameObject golden = Go("GoldenIngredient", room.transform, -3f, -3.2f);
		SpriteRenderer goldenRenderer = AddSprite(golden, "golden_0", 15);
		SpriteRenderer bgShine = SpriteObj("GoldenBGShine", golden.transform, "golden_bg_shine", 0, 0, 14);
		SpriteRenderer shine = SpriteObj("GoldenShine", golden.transform, "golden_shine", 0, 0, 16);
		Animator goldenAnimator = golden.AddComponent<Animator>();
		BoxCollider2D goldenBox = AddBox(golden, 0.8f, 0.8f);
		golden.AddComponent<ScaleTweenV2>();
		GoldenIngredient goldenIngredient = golden.AddComponent<GoldenIngredient>();
		goldenIngredient._renderer = goldenRenderer;
		goldenIngredient.shineRenderer = shine;
		goldenIngredient.bgShineRenderer = bgShine;
		goldenIngredient.mAnimator = goldenAnimator;
		goldenIngredient.iCollider = goldenBox;
		goldenIngredient.GoldenSprites = new[] { Art("golden_0"), Art("golden_1"), Art("golden_2") };
		// Hidden until its schedule shows it.
		goldenRenderer.enabled = false;
		bgShine.enabled = false;
		shine.enabled = false;
		goldenAnimator.enabled = false;
		goldenBox.enabled = false;
		AddButton(golden, goldenIngredient.OnTap);

		// The golem that failed and repeated mixes feed.
		GameObject golem = Go("PoopGolem", room.transform, -3.4f, -1.4f);
		ScaleTweenV2 golemTween = golem.AddComponent<ScaleTweenV2>();
		GameObject golemBody = Go("GolemBody", golem.transform);
		AddSprite(golemBody, "poop_golem", 12);
		GameObject fillBar = Go("GolemFill", golem.transform, 0, -0.7f);
		AddSprite(fillBar, "golem_fill_bar", 13);
		PoopGolem poopGolem = golem.AddComponent<PoopGolem>();
		poopGolem.tween = golemTween;
		poopGolem.golemBody = golemBody;
		poopGolem.fillBar = fillBar.transform;

		// The pool of coins and gems flying to the counters (the targets are set with the canvas).
		GameObject particles = Go("ParticleController", null);
		ParticleController pc = particles.AddComponent<ParticleController>();
		s.particles = pc;
		pc.coinSprite = Art("coin");
		pc.coinBGSprite = Art("coin_glow");
		pc.gemSprite = Art("gem");
		pc.gemBGSprite = Art("gem_glow");
		pc.coins = new SingleCoinAnimation[20];
		for (int i = 0; i < pc.coins.Length; i++)
		{
			GameObject coin = Go("FlyingCoin_" + i, particles.transform);
			SpriteRenderer coinRenderer = AddSprite(coin, "coin", 60);
			SingleCoinAnimation anim = coin.AddComponent<SingleCoinAnimation>();
			anim._renderer = coinRenderer;
			anim._bgrenderer = SpriteObj("FlyingCoinGlow", coin.transform, "coin_glow", 0, 0, 59);
			pc.coins[i] = anim;
		}
	}

	static void BuildPot(Parts s, Transform room, ScaleTweenV2[] slotTweens)
	{
		int potLayer = LayerMask.NameToLayer("Pot");
		GameObject potGO = Go("Pot", room, PotPosition.x, PotPosition.y);
		potGO.layer = potLayer;
		s.potBody = AddSprite(potGO, "cauldron0", 10);
		AddBox(potGO, 2.4f, 1.6f);
		Animation potAnimation = potGO.AddComponent<Animation>();
		ScaleTweenV2 potTween = potGO.AddComponent<ScaleTweenV2>();
		// The cooking clip's bubble pops.
		GenericEventCaller pops = potGO.AddComponent<GenericEventCaller>();
		pops.callEvents = new UnityEvent();
		pops.callEvents.AddListener(s.sound.PlayRandomPop);
		potAnimation.AddEvent("Entry", 0.5f, "CallLinkedEvents");

		// The cauldron's look (the cauldron store's skin).
		s.cauldronSkin = potGO.AddComponent<GenericSkinManager>();
		s.cauldronSkin.ManagerName = "CAULDRON_SKIN";
		SetSkinTargets(s.cauldronSkin, CauldronCount, new[] { s.potBody }, new[] { "Cauldrons/" }, new[] { "cauldron" });

		PotManager pot = potGO.AddComponent<PotManager>();
		s.pot = pot;
		pot.potMask = 1 << potLayer;
		pot.animationController = potAnimation;
		pot.tween = potTween;
		pot.screenIngredientsTween = slotTweens;
		pot.EmptySprite = Art("empty_slot");
		pot.NormalWaterColor = new Color(0.45f, 0.85f, 0.55f, 1f);
		pot.CoalWaterColor = new Color(0.2f, 0.2f, 0.2f, 1f);
		pot.RepeatedWaterColor = new Color(0.9f, 0.25f, 0.25f, 1f);

		GameObject particle = Go("PotParticle", potGO.transform, 0, 0.6f);
		AddSprite(particle, "pot_splash", 12);
		pot.PotParticle = particle;

		pot.WaterSprites = new[]
		{
			SpriteObj("Water0", potGO.transform, "pot_water", 0, 0.5f, 11),
			SpriteObj("Water1", potGO.transform, "pot_water_top", 0, 0.6f, 11)
		};
		pot.WaterSprites[0].color = pot.NormalWaterColor;
		pot.WaterSprites[1].color = pot.NormalWaterColor;

		// The two slot bubbles over the pot; a tap takes the ingredient out.
		pot.OnPotPreviews = new SpriteRenderer[2];
		for (int i = 0; i < 2; i++)
		{
			int slot = i;
			GameObject bubble = Go("PotSlot" + i, potGO.transform, i == 0 ? -0.8f : 0.8f, 1.4f);
			AddSprite(bubble, "slot_bubble", 20);
			AddButton(bubble, () => pot.DisableIngredientBubble(slot));
			pot.OnPotPreviews[i] = SpriteObj("PotPreview" + i, bubble.transform, "empty_slot", 0, 0, 21);
			bubble.SetActive(false);
		}

		// The pearls around the rim: one per recipe left of the ingredients in the pot.
		pot.redPotPearls = new SpriteRenderer[10];
		for (int i = 0; i < pot.redPotPearls.Length; i++)
		{
			float angle = Mathf.PI * (0.1f + 0.8f * i / (pot.redPotPearls.Length - 1));
			pot.redPotPearls[i] = SpriteObj("Pearl" + i, potGO.transform, "red_pearl", -1.1f * Mathf.Cos(angle), 0.3f + 0.35f * Mathf.Sin(angle), 13);
			pot.redPotPearls[i].gameObject.SetActive(false);
		}

		// The hourglass: a rewarded video finishes the cooking.
		s.hourGlass = Go("HourGlass", potGO.transform, 1.6f, 0.8f);
		AddSprite(s.hourGlass, "hourglass", 22);
		Animator hourGlassAnimator = s.hourGlass.AddComponent<Animator>();
		hourGlassAnimator.enabled = false;
		AddButton(s.hourGlass, () => SuperSonicManager.instance.ShowAd(0, false));
		s.hourGlass.SetActive(false);
		pot.hourGlass = s.hourGlass;
	}

	static void BuildAlchemist(Parts s, Transform room)
	{
		GameObject alchemist = Go("Alchemist", room, 2.9f, -2.6f);
		AddBox(alchemist, 1.2f, 2f);
		Animator animator = alchemist.AddComponent<Animator>();
		s.alchemistBody = SpriteObj("AlchemistBody", alchemist.transform, "body-0", 0, -0.3f, 8);
		s.alchemistHead = SpriteObj("AlchemistHead", alchemist.transform, "face-0", 0, 0.6f, 9);
		s.alchemistHands = SpriteObj("AlchemistHands", alchemist.transform, "hands-0", 0, -0.1f, 10);

		// The alchemist shop's skin: the same keys as WizardSkinManager (SKIN_NOW, SKIN_n).
		s.alchemistSkin = alchemist.AddComponent<GenericSkinManager>();
		s.alchemistSkin.ManagerName = "SKIN_NOW";
		SetSkinTargets(s.alchemistSkin, WizardSkinManager.SkinCount,
			new[] { s.alchemistHead, s.alchemistBody, s.alchemistHands },
			new[] { "Chars/", "Chars/", "Chars/" }, new[] { "face-", "body-", "hands-" });

		WizardSkinManager wizard = alchemist.AddComponent<WizardSkinManager>();
		wizard.HeadRenderer = s.alchemistHead;
		wizard.BodyRenderer = s.alchemistBody;
		wizard.HandRenderer = s.alchemistHands;
		AlchemistMood mood = alchemist.AddComponent<AlchemistMood>();
		mood.mAnimator = animator;
		// The idle clip's laugh.
		GenericEventCaller laugh = alchemist.AddComponent<GenericEventCaller>();
		laugh.callEvents = new UnityEvent();
		laugh.callEvents.AddListener(() => s.sound.PlayLaugh(1));
		animator.AddEvent("Entry", 2f, "CallLinkedEvents");

		// The speech bubble, shown by a tap while the pot cooks.
		GameObject bubble = Go("SpeechBubble", alchemist.transform, -0.9f, 1.6f);
		SpriteRenderer bubbleRenderer = AddSprite(bubble, "speech_bubble", 30);
		CharacterDialogues dialogues = bubble.AddComponent<CharacterDialogues>();
		dialogues.sRenderer = bubbleRenderer;
		dialogues.label = WorldLabel("SpeechText", bubble.transform, string.Empty);
		bubble.SetActive(false);
		s.dialogues = dialogues;

		// A tap speeds the alchemist up and, while cooking, makes it talk.
		AddButton(alchemist, mood.OnTap, dialogues.EnableBubble);

		s.pot.characterAnimator = animator;
		s.pot.CharacterAnimator = animator;
		s.wizard = wizard;
	}

	// ---------------------------------------------------------------- skins and stores

	const int CauldronCount = 12;

	/// <summary>
	/// GenericSkinManager's serialized targets (one renderer and path per part) and one sprite chunk per
	/// skin and part.
	/// </summary>
	static void SetSkinTargets(GenericSkinManager manager, int skins, SpriteRenderer[] renderers, string[] folders, string[] names)
	{
		System.Type targetType = typeof(GenericSkinManager).Assembly.GetType("SpriteTarget");
		System.Array targets = System.Array.CreateInstance(targetType, renderers.Length);
		for (int i = 0; i < renderers.Length; i++)
		{
			object target = System.Activator.CreateInstance(targetType);
			SetSerialized(target, "renderer", renderers[i]);
			SetSerialized(target, "pathFolder", folders[i]);
			SetSerialized(target, "firstName", names[i]);
			SetSerialized(target, "secondName", string.Empty);
			targets.SetValue(target, i);
		}
		SetSerialized(manager, "targets", targets);

		SpriteChunks[] chunks = new SpriteChunks[skins];
		for (int i = 0; i < skins; i++)
		{
			chunks[i] = new SpriteChunks { spriteChunks = new SpriteData[renderers.Length] };
			for (int j = 0; j < renderers.Length; j++)
			{
				chunks[i].spriteChunks[j] = new SpriteData();
			}
		}
		SetSerialized(manager, "chunks", chunks);
	}

	static GenericGameStore AddStore(GameObject go, string key, string path, int count)
	{
		GenericGameStore store = go.AddComponent<GenericGameStore>();
		store.StoreKey = key;
		store.path = path;
		List<GenericGameStoreItem> items = new List<GenericGameStoreItem>();
		for (int i = 0; i < count; i++)
		{
			items.Add(new GenericGameStoreItem());
		}
		SetSerialized(store, "StoreItems", items);
		return store;
	}
}
