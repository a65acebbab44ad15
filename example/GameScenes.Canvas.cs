// The game scene, continued: the discovery popup (LANDADOR), sharing, the canvas (wallet, menu, popups,
// cross promotion, cloud dialogs), the tutorial, and the references between them.
using System.Collections.Generic;
using Google2u;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using ZenmeNo;

public static partial class GameScenes
{
	// ---------------------------------------------------------------- the discovery popup

	/// <summary>
	/// The popup that opens when the pot is tapped in gather state. Its clip ("Entry", played when it opens)
	/// reveals the result (CallShowItem), then shows the name, recipe and share objects and lets a tap
	/// gather the item (CallGatherIngrediendt).
	/// </summary>
	static void BuildLANDADOR(Parts s)
	{
		// The popup's root sits half a unit up and is kept in s.landador. WireManagers later hands
		// it to the pot and the ads and adds one more share button under it, so the root must
		// exist before WireManagers runs.
		GameObject root = Go("LANDADOR", null, 0, 0.5f);
		s.landador = root;
		// The black backdrop's alpha of 0.42 is above Commands' 0.1 cut, so Commands.Screen lists
		// it. The white shade starts at alpha 0, so Screen skips it until something raises its
		// alpha.
		SpriteRenderer black = SpriteObj("LANDADORBlackBG", root.transform, "black", 0, 0, 70);
		black.color = new Color(0f, 0f, 0f, 0.42f);
		SpriteRenderer white = SpriteObj("WhiteShade", root.transform, "white", 0, 0, 71);
		white.color = new Color(1f, 1f, 1f, 0f);
		// The light spins through turnImg at speed 1. The purchase spinner further down uses 6
		// with the same component.
		SpriteObj("LANDADORLight", root.transform, "landador_light", 0, 0.5f, 72).gameObject.AddComponent<turnImg>().turnSpeed = 1f;
		// NewItemBG starts with no art and a disabled renderer, so Commands.Screen neither lists
		// it nor marks it tappable. Only the activator holds a reference to it.
		SpriteRenderer newItemBG = SpriteObj("NewItemBG", root.transform, null, 0, 0.5f, 73);
		newItemBG.enabled = false;

		// The ingredient renderer starts with no sprite. Its ScaleTweenV2 goes to the activator as
		// ingredientTween, so the tween and the renderer must stay on the same object.
		SpriteRenderer ingredient = SpriteObj("LANDADORIngredient", root.transform, null, 0, 0.5f, 75);
		ingredient.transform.localScale = new Vector3(0.7275769f, 0.7275769f, 0.7275769f);
		ScaleTweenV2 ingredientTween = ingredient.gameObject.AddComponent<ScaleTweenV2>();

		// The name, recipe, share and hint rows stack below the ingredient at y -1.2, -2.2, -3.2
		// and -4. Each starts inactive until the clip's linked events show it.
		GameObject nameObject = Go("NameObject", root.transform, 0, -1.2f);
		TextMeshPro nameLabel = WorldLabel("LANDADORName", nameObject.transform, string.Empty);
		nameObject.SetActive(false);

		GameObject recipeObject = Go("RecipeObject", root.transform, 0, -2.2f);
		// The two recipe sprites sit 0.8 left and right of centre with their label 0.6 below them.
		// All three start empty and are handed to the activator.
		SpriteRenderer recipeOne = SpriteObj("RecipeOne", recipeObject.transform, null, -0.8f, 0, 76);
		SpriteRenderer recipeTwo = SpriteObj("RecipeTwo", recipeObject.transform, null, 0.8f, 0, 76);
		TextMeshPro recipeLabel = WorldLabel("RecipeLabel", recipeObject.transform, string.Empty, 0, -0.6f);
		recipeObject.SetActive(false);

		GameObject shareObject = Go("ShareObject", root.transform, 0, -3.2f);
		GameObject shareButtonGO = Go("ShareButton", shareObject.transform);
		AddSprite(shareButtonGO, "share_button", 77);
		// This listener reaches the share component through the static GameShare.instance, not
		// through s.gameShare. That instance must be set by the time the button is tapped.
		Button shareButtonButton = AddButton(shareButtonGO, () => GameShare.instance.IngredientShare());
		ShareButton shareButton = shareButtonGO.AddComponent<ShareButton>();
		// The reward badge is a fixed "+50" label 0.6 to the right of the share button. The
		// activator gets it as shareChildObject.
		GameObject shareChild = Go("ShareReward", shareButtonGO.transform, 0.6f, 0);
		WorldLabel("ShareRewardLabel", shareChild.transform, "+50");
		shareObject.SetActive(false);
		// Kept so WireManagers can pass the same object to GameShare.ShareButton.
		s.shareButton = shareButtonGO;

		// "Tap to collect", fading in and out once the item is shown.
		GameObject tapHint = UI("TapHint", root.transform, 0, -4f, 300, 60);
		// The hint image starts fully transparent and its object inactive. Both the fade and
		// DisableAfterTime (delay 0.8) act only after the linked events activate it.
		Image tapHintImage = AddImage(tapHint, "tap_hint");
		tapHintImage.color = new Color(1, 1, 1, 0);
		tapHint.AddComponent<DisableAfterTime>().delay = 0.8f;
		tapHint.SetActive(false);

		Animator animator = root.AddComponent<Animator>();
		LANDADORActivator activator = root.AddComponent<LANDADORActivator>();
		// The activator receives both backdrop sprites, the ingredient one and the creation one,
		// alongside every renderer and row built above. Each field left unassigned here stays null
		// on the activator.
		activator.IngredientLANDADORSprite = Art("landador_ingredient");
		activator.CreationLANDADORSprite = Art("landador_creation");
		activator.WhiteShade = white;
		activator.NewItemBG = newItemBG;
		activator.LANDADORBlackBG = black;
		activator.landadorLabel = nameLabel;
		activator.landadorIngredeintRenderer = ingredient;
		activator.mAnimator = animator;
		activator.RecipeOne = recipeOne;
		activator.RecipeTwo = recipeTwo;
		activator.RecipeLabel = recipeLabel;
		activator.RecipeObject = recipeObject;
		activator.ShareObject = shareObject;
		activator.NameObject = nameObject;
		activator.shareChildObject = shareChild;
		activator.shareButton = shareButton;
		activator.ingredientTween = ingredientTween;

		// A tap anywhere on the popup gathers, once the item is shown.
		Button tap = AddButton(root);
		tap.interactable = false;
		// Listeners run in the order added, so the button turns itself off before gathering. A
		// second tap cannot run CallGatherIngrediendt again until the clip's event re-enables the
		// button.
		tap.onClick.AddListener(() => tap.interactable = false);
		tap.onClick.AddListener(activator.CallGatherIngrediendt);
		// Gathering also closes the dialogue bubble and swaps the cook music back to the
		// background music.
		tap.onClick.AddListener(s.dialogues.FadeBubble);
		tap.onClick.AddListener(s.sound.EnableBGMusic);
		tap.onClick.AddListener(s.sound.DisableCookMusic);

		// The clip's events: the reveal, then what the clip shows after it.
		GenericEventCaller shown = root.AddComponent<GenericEventCaller>();
		// A fresh UnityEvent replaces whatever the component started with, so only the seven
		// listeners below run. Their order keeps the button's re-enabling last, after every row is
		// visible.
		shown.callEvents = new UnityEvent();
		// Show returns a UnityAction that activates the object. It is used here as an event
		// listener, just as Hide is used on the close buttons.
		shown.callEvents.AddListener(Show(ingredient.gameObject));
		shown.callEvents.AddListener(Show(nameObject));
		shown.callEvents.AddListener(Show(recipeObject));
		shown.callEvents.AddListener(Show(shareObject));
		shown.callEvents.AddListener(Show(shareButtonGO));
		shown.callEvents.AddListener(Show(tapHint));
		shown.callEvents.AddListener(() => tap.interactable = true);
		// At 0.3 s into "Entry", CallShowItem reveals the result. At 0.4 s, CallLinkedEvents runs
		// the listener list above. The 0.1 s gap means the rows and the tap appear only after the
		// reveal.
		animator.AddEvent("Entry", 0.3f, "CallShowItem");
		animator.AddEvent("Entry", 0.4f, "CallLinkedEvents");

		// The whole popup stays inactive until whatever holds it, the pot's LANDADOR field among
		// them, activates it.
		root.SetActive(false);
	}

	// ---------------------------------------------------------------- sharing

	static void BuildShare(Parts s)
	{
		// PurpleBG and ShareBG are top-level world sprites, and the logo hangs inside ShareBG 3.5
		// units up. All three start hidden and reach GameShare and the screenshot component in
		// WireManagers.
		s.purpleBG = SpriteObj("PurpleBG", null, "purple_bg", 0, 0, 65).gameObject;
		s.purpleBG.SetActive(false);
		s.shareBG = SpriteObj("ShareBG", null, "share_frame", 0, 0, 66).gameObject;
		s.shareLogo = SpriteObj("ShareLogo", s.shareBG.transform, "logo", 0, 3.5f, 67).gameObject;
		s.shareLogo.SetActive(false);
		s.shareBG.SetActive(false);

		GameObject gameShare = Go("GameShare", null);
		s.gameShare = gameShare.AddComponent<GameShare>();

		// AddComponent already returns the camera, and GetComponent fetches that same one. The
		// camera's object stays inactive, and the screenshot component receives the camera as
		// screenshotCamera.
		GameObject shareCamera = Go("ShareCamera", null, 0, 0);
		shareCamera.AddComponent<Camera>();
		s.shareCamera = shareCamera.GetComponent<Camera>();
		shareCamera.SetActive(false);
	}

	// ---------------------------------------------------------------- the canvas

	static void BuildCanvas(Parts s)
	{
		Transform canvas = s.canvas.transform;
		CanvasManager cm = s.canvasManager;
		// Resources.Load returns null when no material exists at "Materials/LockedItem", and in
		// that case the canvas manager's TextMaterial is left null.
		cm.TextMaterial = Resources.Load<Material>("Materials/LockedItem");

		// GameUI covers the full 1080×1920 canvas. The share and screenshot components hide this
		// one object, which takes the wallet, the menu and the mix button with it.
		s.gameUI = UI("GameUI", canvas, 0, 0, 1080, 1920);

		// Wallet
		s.currencyUI = UI("CurrencyUI", s.gameUI.transform, 0, 880, 1080, 120);
		// Coins sit at x -300 and gems at x +300 in the top strip (y 880). Their transforms and
		// tweens are kept as targets for the particles, the activator and the ads in WireManagers.
		GameObject coins = UI("CoinsCounter", s.currencyUI.transform, -300, 0, 220, 80);
		AddImage(coins, "coin_counter");
		s.coinsTween = coins.AddComponent<ScaleTweenV2>();
		s.coinsCounter = coins.transform;
		cm.coinsLabel = Label("CoinsLabel", coins.transform, "0", 20, 0);
		ButtonObj("FreeCoinsButton", coins.transform, "plus", 120, 0, () => SuperSonicManager.instance.ShowAd(30, true));
		GameObject gems = UI("GemsCounter", s.currencyUI.transform, 300, 0, 220, 80);
		AddImage(gems, "gem_counter");
		s.gemsTween = gems.AddComponent<ScaleTweenV2>();
		s.gemsCounter = gems.transform;
		cm.gemsLabel = Label("GemsLabel", gems.transform, "0", 20, 0);
		// The gems "plus" and the menu's ShopButton both bind to cm.EnableShop, so both open the
		// same shop. Binding a method group needs cm to be non-null at this point.
		ButtonObj("GetGemsButton", gems.transform, "plus", 120, 0, cm.EnableShop);

		// Menu
		s.menuUI = UI("MenuUI", s.gameUI.transform, 0, 760, 1080, 120);
		// The eight menu buttons sit 120 apart, from x -420 to 420 (-420, -300, -180, -60, 60,
		// 180, 300, 420). cm.menuButtons receives them in that order.
		List<Button> menuButtons = new List<Button>();
		Button books = ButtonObj("BooksButton", s.menuUI.transform, "menu_books", -420, 0);
		s.booksButton = (RectTransform)books.transform;
		s.booksTween = books.gameObject.AddComponent<ScaleTweenV2>();
		Image bookSymbol = ImageObj("CurrentBookSymbol", books.transform, null);
		menuButtons.Add(books);
		Button alchemists = ButtonObj("AlchemistsButton", s.menuUI.transform, "menu_alchemists", -300, 0);
		menuButtons.Add(alchemists);
		menuButtons.Add(ButtonObj("ShopButton", s.menuUI.transform, "menu_shop", -180, 0, cm.EnableShop));
		Button cauldrons = ButtonObj("CauldronsButton", s.menuUI.transform, "menu_cauldrons", -60, 0);
		menuButtons.Add(cauldrons);
		Button log = ButtonObj("LogButton", s.menuUI.transform, "menu_log", 60, 0);
		menuButtons.Add(log);
		Button settings = ButtonObj("SettingsButton", s.menuUI.transform, "menu_settings", 180, 0);
		menuButtons.Add(settings);
		Button daily = ButtonObj("DailyDealButton", s.menuUI.transform, "menu_daily_deal", 300, 0);
		// The red dot sits at the button's top-right corner (40, 40) and starts hidden.
		// BuildDailyDeal hands it to the DailyRewardGemManager that lives on this same button.
		GameObject dailyDot = ImageObj("DailyNotification", daily.transform, "notification_dot", 40, 40, 30, 30).gameObject;
		dailyDot.SetActive(false);
		menuButtons.Add(daily);
		Button moreGames = ButtonObj("MoreGamesButton", s.menuUI.transform, "menu_more_games", 420, 0);
		menuButtons.Add(moreGames);
		cm.menuButtons = menuButtons.ToArray();
		foreach (Button button in menuButtons)
		{
			// Every listener captures s rather than the loop variable. Each of the eight buttons
			// therefore plays tap sound 0 through whatever s.sound holds when tapped.
			button.onClick.AddListener(() => s.sound.PlayTap(0));
		}
		// The cross promotion's games show once the tutorial is over.
		DisableOnKey onTutorialDone = s.menuUI.AddComponent<DisableOnKey>();
		// This key must match tutorialFinishedPlayerPrefsKey in BuildCrossPromo, so that the menu
		// entry and the interstitial respond to the same saved value.
		onTutorialDone.Key = "TUTORIAL";
		onTutorialDone.linkedObjects = new[] { moreGames.gameObject };

		// Mix: cooks what is in the pot.
		s.mixButton = ButtonObj("MixButton", s.gameUI.transform, "mix_button", 0, -700, s.pot.TryCombineIngredients).gameObject;
		Label("MixLabel", s.mixButton.transform, "Mix");

		// The name generator (Space rerolls).
		GetRandomFromTables names = UI("SpellGenerator", canvas, 0, -820, 600, 60).AddComponent<GetRandomFromTables>();
		names.text = Label("SpellName", names.transform, string.Empty);

		s.bookShopPopup = BuildBookShop(s, canvas);
		books.onClick.AddListener(Show(s.bookShopPopup));
		books.onClick.AddListener(Hide(s.menuUI));
		DrawCurrentBookSymbol symbol = bookSymbol.gameObject.AddComponent<DrawCurrentBookSymbol>();
		symbol.bookData = s.bookShop;

		// The alchemist store uses key prefix "SKIN_", art path "Chars/character" and price 25.
		// The cauldron store uses "Market_Cauldron_", "Cauldrons/cauldron" and price 5. Both
		// stores come back through out parameters for the cloud wiring.
		s.alchemistsPopup = BuildGameStore(s, canvas, "Alchemists", "Alchemist", out s.alchemistStore, "SKIN_", "Chars/character",
			WizardSkinManager.SkinCount, s.alchemistSkin, 25, Game.rowIds.str_alchemists);
		s.wizard.PortaitRenderer = ImageObj("AlchemistPortrait", s.alchemistsPopup.transform, null, -330, 350, 160, 160);
		// The search includes inactive children (true) and looks for "AlchemistButtons", the name
		// BuildGameStore builds from n "Alchemist" plus "Buttons". If that n changes, Find returns
		// null and .gameObject throws.
		s.alchemistButtons = System.Array.Find(s.alchemistsPopup.GetComponentsInChildren<RectTransform>(true), t => t.name == "AlchemistButtons").gameObject;
		ButtonObj("ShareAlchemistButton", s.alchemistButtons.transform, "share_button", 350, 0, () => s.gameShare.AlchemistShare());
		alchemists.onClick.AddListener(Show(s.alchemistsPopup));
		// Unlike the alchemists popup, the cauldron popup is kept only by its menu listener and
		// not in s.
		GameObject cauldronPopup = BuildGameStore(s, canvas, "CauldronStore", "Cauldron", out s.cauldronStore, "Market_Cauldron_",
			"Cauldrons/cauldron", CauldronCount, s.cauldronSkin, 5, Game.rowIds.str_cauldrons);
		cauldrons.onClick.AddListener(Show(cauldronPopup));

		s.shopPopup = BuildShop(s, canvas);
		cm.shop = s.shopPopup;
		// The settings, log, daily deal and more-games popups are built inline, and only their
		// Show listeners keep them. BuildSettings also sets s.testButtons, which BuildTestCanvas
		// needs later.
		settings.onClick.AddListener(Show(BuildSettings(s, canvas)));
		log.onClick.AddListener(Show(BuildLog(s, canvas)));
		daily.onClick.AddListener(Show(BuildDailyDeal(s, canvas, daily.gameObject, dailyDot)));
		moreGames.onClick.AddListener(Show(BuildMoreGames(s, canvas)));

		// These two builders fill s.cloudDialogGO, s.chooseSave and the canvas manager's dialog
		// fields, which WireManagers reads afterwards.
		BuildCloudDialogs(s, canvas);
		BuildQuestionBox(s, canvas);

		// Offerwall credits and the purchase spinner.
		GameObject offerwall = UI("OfferwallSuccess", canvas, 0, 0, 700, 500);
		AddImage(offerwall, "popup_bg");
		Label("OfferwallText", offerwall.transform, "Gems earned!", 0, 100);
		ButtonObj("CollectGemsButton", offerwall.transform, "button", 0, -150, () => s.ads.GiveGemsReward());
		offerwall.SetActive(false);
		s.ads.offerwallSucces = offerwall.transform;

		GameObject loading = UI("IAPLoading", canvas, 0, 0, 200, 200);
		AddImage(loading, "loading");
		// The purchase spinner turns at speed 6, against the discovery light's 1. The store
		// receives it as IAPLoading.
		loading.AddComponent<turnImg>().turnSpeed = 6f;
		loading.SetActive(false);
		s.store.IAPLoading = loading;

		BuildCrossPromo(s, canvas);

		// The banner of the top promoted game, along the bottom (it must be active when the list arrives).
		GameObject bannerGO = UI("CrossPromoBanner", canvas, 0, -900, 1080, 120);
		AddImage(bannerGO, null);
		HyperCrossGameBanner banner = bannerGO.AddComponent<HyperCrossGameBanner>();
		// The lambda reads s.crossInterstitial when tapped, not when built. The interstitial set
		// by BuildCrossPromo is the one the banner reaches.
		AddButton(bannerGO, () => s.crossInterstitial.ClickBanner("CrossPromoBanner"));
		s.crossActions.banner = banner;

		// The share capture area (the room).
		s.shareArea = (RectTransform)UI("ShareArea", canvas, 0, 0, 1080, 1080).transform;

		// Fades the scene in.
		GameObject fader = UI("Fader", canvas, 0, 0, 1080, 1920);
		// The fader is added after every other canvas child built so far, so as a later sibling it
		// draws over them. It starts fully opaque white and fades out on enable. The transition
		// manager gets this same Image.
		AddImage(fader, "white").color = new Color(1, 1, 1, 1);
		fader.AddComponent<Fader>().FadeOutOnEnable = true;
		s.fader = fader;
	}

	/// <summary>
	/// Every popup is 1000×1400 and centred, with a localised title at y 620 near its top edge. A
	/// null title, as for MoreGames, leaves the title out.
	/// </summary>
	static GameObject Popup(string name, Transform canvas, Game.rowIds? title)
	{
		GameObject popup = UI(name, canvas, 0, 0, 1000, 1400);
		AddImage(popup, "popup_bg");
		if (title != null)
		{
			LocLabel(name + "Title", popup.transform, title.Value, 0, 620, true);
		}
		return popup;
	}

	static Button CloseButton(GameObject popup, string name)
	{
		// The close button sits at the popup's top-right (440, 640) and is named name + "Close",
		// e.g. "BookShopClose". It returns the Button so callers can add listeners.
		return ButtonObj(name + "Close", popup.transform, "close", 440, 640, Hide(popup));
	}

	static GameObject BuildBookShop(Parts s, Transform canvas)
	{
		// The six books fill a 3×2 grid: x = -300 + 300·(i % 3), y = 300 - 500·(i / 3). For i = 4
		// that gives x 0, y -200.
		GameObject popup = Popup("BookShopPopup", canvas, Game.rowIds.str_tomes);
		GameObject glow = ImageObj("BookGlow", popup.transform, "book_glow", 0, 0, 300, 400).gameObject;
		BookShop shop = popup.AddComponent<BookShop>();
		s.bookShop = shop;
		shop.bookGlow = glow;
		shop.ShopBookData = new BookData[6];
		shop.bookButtons = new UIBook[6];
		for (int i = 0; i < 6; i++)
		{
			// The cast maps slots 0–5 to Books values 0–5 in order.
			Books book = (Books)i;
			BookData data = new BookData();
			data.bookType = book;
			// Book 0 names itself as its unlock key, and each later book names the one before it.
			// For example, i = 3 gives (Books)2.
			data.bookKeyUnlock = i == 0 ? book : (Books)(i - 1);
			data.Price = 50;
			data.bookSprite = Art("book_cover_" + (i + 1));
			data.menuBookSprite = Art("book_menu_" + (i + 1));
			data.lockedSprite = Art("book_locked");
			data.normalBGSprite = Art("book_bg");
			data.completedBGSprite = Art("book_bg_completed");
			// The first book's limit is 46 and every other book's is 6. All six cost 50 and use
			// numbered art, book_cover_1 to book_cover_6.
			data.LimitCount = i == 0 ? 46 : 6;
			shop.ShopBookData[i] = data;

			// The object names derive from the enum name, so Commands can tap a slot as that name
			// plus "Button".
			string n = book.ToString();
			GameObject button = UI(n + "Button", popup.transform, -300 + 300 * (i % 3), 300 - 500 * (i / 3), 260, 420);
			UIBook ui = button.AddComponent<UIBook>();
			ui.bgRenderer = AddImage(button, "book_bg");
			ui.bookRenderer = ImageObj(n + "Cover", button.transform, null, 0, 40, 200, 260);
			ui.nameLabel = Label(n + "Name", button.transform, string.Empty, 0, -130);
			ui.countLabel = Label(n + "Count", button.transform, string.Empty, 0, -170);
			ui.priceObject = ImageObj(n + "Price", button.transform, "coin", 0, -210, 60, 60).gameObject;
			ui.priceLabel = Label(n + "PriceLabel", ui.priceObject.transform, string.Empty, 50, 0);
			AddButton(button, ui.OnTap);
			shop.bookButtons[i] = ui;
		}
		CloseButton(popup, "BookShop").onClick.AddListener(Show(s.menuUI));
		popup.SetActive(false);
		return popup;
	}

	/// <summary>
	/// A skin store (alchemists, cauldrons): the chosen one, four mirrors a page, paging, a random choice
	/// and buying a random locked one for gems.
	/// </summary>
	static GameObject BuildGameStore(Parts s, Transform canvas, string popupName, string n, out GenericGameStore store, string key,
		string path, int count, GenericSkinManager skin, int price, Game.rowIds title)
	{
		GameObject popup = Popup(popupName + "Popup", canvas, title);
		store = AddStore(popup, key, path, count);
		GenericGameStoreUI ui = popup.AddComponent<GenericGameStoreUI>();
		ui.store = store;
		ui.skinManager = skin;
		ui.ItemPrice = price;
		ui.selectedColor = new Color(1f, 0.9f, 0.4f, 1f);
		// The empty arrays keep these fields non-null.
		ui.LANDADORObjects = new GameObject[0];
		ui.CurrentSelected = ImageObj(n + "Selected", popup.transform, null, 0, 350, 300, 300);
		ui.mirrors = new GenericGameStoreUIMirror[4];
		// The four mirrors sit 240 apart at x -360, -120, 120 and 360. Each iteration declares its
		// own m, so each lambda passes its own mirror to MirrorTapped.
		for (int i = 0; i < ui.mirrors.Length; i++)
		{
			GameObject mirror = UI(n + "Mirror" + i, popup.transform, -360 + 240 * i, 0, 200, 200);
			GenericGameStoreUIMirror m = mirror.AddComponent<GenericGameStoreUIMirror>();
			m.mRenderer = AddImage(mirror, null);
			AddButton(mirror, () => ui.MirrorTapped(m));
			ui.mirrors[i] = m;
		}
		GameObject buttons = UI(n + "Buttons", popup.transform, 0, -300, 1000, 200);
		// Each page arrow runs two actions, paging and then a random page sound.
		ButtonObj(n + "Prev", buttons.transform, "arrow_left", -400, 150, ui.PreviousPage, s.sound.PlayRandomPage);
		ButtonObj(n + "Next", buttons.transform, "arrow_right", 400, 150, ui.NextPage, s.sound.PlayRandomPage);
		ButtonObj(n + "Random", buttons.transform, "button", -250, 0, ui.SetRandomSkin);
		// GetChild(childCount - 1) takes the child most recently added to the row, which at this
		// point is meant to be the Random button, so the label lands on it.
		LocLabel(n + "RandomLabel", buttons.transform.GetChild(buttons.transform.childCount - 1), Game.rowIds.str_random);
		// The buy button is named "Unlock" + n + "Button", e.g. UnlockCauldronButton. Its price
		// text is the same value passed as ItemPrice, e.g. "25" for alchemists.
		Button buy = ButtonObj("Unlock" + n + "Button", buttons.transform, "button", 100, 0, ui.PurchaseRandomItem);
		LocLabel(n + "BuyLabel", buy.transform, Game.rowIds.str_buy, 0, 20);
		Label(n + "Price", buy.transform, price.ToString(), 0, -20);
		CloseButton(popup, popupName);
		popup.SetActive(false);
		return popup;
	}

	static GameObject BuildShop(Parts s, Transform canvas)
	{
		GameObject popup = Popup("ShopPopup", canvas, Game.rowIds.str_shop);
		// Products fill two columns: x is -240 or 240, and y = 400 - 200·(i / 2). For i = 3 that
		// gives x 240, y 200. The count comes from ZenmeNoManager._products.
		for (int i = 0; i < ZenmeNoManager._products.Length; i++)
		{
			// The copy is needed because a C# for-loop variable is shared across iterations.
			// Without it, every lambda would see the final i.
			int index = i;
			Button buy = ButtonObj("BuyProduct" + i, popup.transform, "shop_item_" + i, -240 + 480 * (i % 2), 400 - 200 * (i / 2),
				() => s.store.BuyProductID(index));
			// The price label starts as "--". StoreProduct reads the label's TextMeshProUGUI, so
			// its text stays null if Label builds no such component.
			StoreProduct product = Label("ProductPrice" + i, buy.transform, "--", 0, -50).gameObject.AddComponent<StoreProduct>();
			product.index = i;
			product.text = product.GetComponent<TextMeshProUGUI>();
		}
		ButtonObj("OfferwallButton", popup.transform, "offerwall", -240, -450, () => s.ads.OnClickOfferWall());
		Button restore = ButtonObj("RestoreButton", popup.transform, "button", 240, -450, () => s.store.RestorePurchases());
		LocLabel("RestoreLabel", restore.transform, Game.rowIds.str_restore);
		CloseButton(popup, "Shop");
		popup.SetActive(false);
		return popup;
	}

	/// <summary>
	/// A language's position in this array is its languageID, from English 0 to Russian 5. The same
	/// name also picks the flag art, e.g. "flag_Russian".
	/// </summary>
	static readonly string[] LanguageNames = { "English", "Spanish", "Portuguese", "ChineseSimplified", "ChineseTraditional", "Russian" };

	static GameObject BuildSettings(Parts s, Transform canvas)
	{
		GameObject popup = Popup("SettingsPopup", canvas, Game.rowIds.str_settings);
		LocLabel("LanguageTitle", popup.transform, Game.rowIds.str_language, 0, 480);
		for (int i = 0; i < LanguageNames.Length; i++)
		{
			// The six flags sit 150 apart, from x -375 to 375.
			Button flag = ButtonObj("Language_" + LanguageNames[i], popup.transform, "flag_" + LanguageNames[i], -375 + 150 * i, 400);
			LanguageButton language = flag.gameObject.AddComponent<LanguageButton>();
			language.languageID = i;
			flag.onClick.AddListener(language.OnTap);
		}
		LocLabel("AudioTitle", popup.transform, Game.rowIds.str_audio, 0, 280);
		ButtonObj("MuteButton", popup.transform, "sound_off", -300, 200, s.sound.MuteSound);
		ButtonObj("UnmuteButton", popup.transform, "sound_on", -100, 200, s.sound.UnMuteSound);
		// The music slider at its two ends: a value, then its release saves it.
		ButtonObj("VolumeDown", popup.transform, "volume_down", 100, 200, () => s.sound.SetNewMusicVolume(0.3f), s.sound.SaveNewMusicVolume);
		ButtonObj("VolumeUp", popup.transform, "volume_up", 300, 200, () => s.sound.SetNewMusicVolume(1f), s.sound.SaveNewMusicVolume);

		GameObject notificationsGO = UI("NotificationsButton", popup.transform, 0, 60, 400, 80);
		AddImage(notificationsGO, "toggle");
		LocLabel("NotificationsLabel", notificationsGO.transform, Game.rowIds.str_notifications);
		// The notifications toggle carries its manager on the same object, and the check mark sits
		// at x 180 inside it.
		NotificationsManager notifications = notificationsGO.AddComponent<NotificationsManager>();
		notifications.checkMark = ImageObj("NotificationsCheck", notificationsGO.transform, "check", 180, 0, 60, 60).gameObject;
		AddButton(notificationsGO, notifications.SwitchNotifications);

		ButtonObj("CloudSaveButton", popup.transform, "cloud", -300, -100, s.canvasManager.ShowFirstCloudView);
		Button restore = ButtonObj("RestorePurchasesButton", popup.transform, "button", 0, -100, () => s.store.RestorePurchases());
		LocLabel("RestorePurchasesLabel", restore.transform, Game.rowIds.str_restore);
		// The spell button calls CallPromoTest. The field's end-edit calls CallPromoCode with the
		// typed text, which Commands.Type reproduces with "type PromoCodeField TEXT". Replies go
		// to the label at y -180.
		Button spell = ButtonObj("PromoCodeButton", popup.transform, "button", 300, -100, () => s.promo.CallPromoTest());
		LocLabel("PromoCodeLabel", spell.transform, Game.rowIds.str_write_spell);
		GameObject promoField = UI("PromoCodeField", popup.transform, 300, -20, 300, 80);
		AddImage(promoField, "input_field");
		promoField.AddComponent<InputField>().onEndEdit.AddListener(s.promo.CallPromoCode);
		s.canvasManager.promoLabel = Label("PromoCodeReply", popup.transform, string.Empty, 300, -180);
		GameObject achievement = UI("AchievTestButton", popup.transform, 0, -250, 300, 80);
		AchievTestButton test = achievement.AddComponent<AchievTestButton>();
		test.bookToUnlock = Books.Book_1;
		AddButton(achievement, test.OnTap);
		// This button has no action of its own here. BuildTestCanvas adds ShowButtons to it and
		// throws if s.testButtons is still null, so this builder must run first.
		s.testButtons = ButtonObj("TestButtonsButton", popup.transform, "button", 300, -250);
		CloseButton(popup, "Settings");
		popup.SetActive(false);
		return popup;
	}

	static GameObject BuildLog(Parts s, Transform canvas)
	{
		GameObject popup = Popup("LogPopup", canvas, Game.rowIds.str_ingredients);
		GetBookCover cover = ImageObj("LogBookCover", popup.transform, null, 0, 480, 200, 200).gameObject.AddComponent<GetBookCover>();
		cover.coverRenderer = cover.GetComponent<Image>();
		// The five log rows sit 180 apart at y 300, 120, -60, -240 and -420. LogBlock is a plain
		// object, so each row needs its own new instance.
		LogBlock[] blocks = new LogBlock[5];
		for (int i = 0; i < blocks.Length; i++)
		{
			GameObject row = UI("Log" + i, popup.transform, 0, 300 - 180 * i, 900, 160);
			blocks[i] = new LogBlock();
			blocks[i].Root = row;
			blocks[i].ingredientOne = ImageObj("Log" + i + "One", row.transform, null, -300, 0, 120, 120);
			blocks[i].ingredientTwo = ImageObj("Log" + i + "Two", row.transform, null, -100, 0, 120, 120);
			blocks[i].resultImage = ImageObj("Log" + i + "Result", row.transform, null, 200, 0, 140, 140);
			blocks[i].alert = ImageObj("Log" + i + "New", row.transform, "new_badge", 320, 50, 80, 40).gameObject;
		}
		LogUI logUI = popup.AddComponent<LogUI>();
		// The rows reach LogUI through the name "logs" rather than a typed assignment, so that
		// string must match the field's name in LogUI.
		SetSerialized(logUI, "logs", blocks);
		CloseButton(popup, "Log");
		popup.SetActive(false);
		return popup;
	}

	static GameObject BuildDailyDeal(Parts s, Transform canvas, GameObject managerGO, GameObject dot)
	{
		GameObject popup = Popup("DailyDealPopup", canvas, Game.rowIds.str_deal_week);
		GameObject slotGO = UI("DealSlot", popup.transform, 0, 100, 600, 400);
		AddImage(slotGO, "deal_bg");
		DailyRewardGemUI slot = slotGO.AddComponent<DailyRewardGemUI>();
		slot.costLabel = UText("DealCost", slotGO.transform, string.Empty, -150, 0);
		slot.productLabel = UText("DealGems", slotGO.transform, string.Empty, 150, 0);
		ButtonObj("ExchangeButton", popup.transform, "button", 0, -200, slot.OnTap);
		Text timer = UText("DealTimer", popup.transform, string.Empty, 0, -400);
		CloseButton(popup, "DailyDeal");
		popup.SetActive(false);

		// The manager lives on the daily menu button passed in, not on the popup, so it stays
		// active while the popup is hidden.
		DailyRewardGemManager manager = managerGO.AddComponent<DailyRewardGemManager>();
		manager.slot = slot;
		manager.dailyNotification = dot;
		manager.dailyRewardPopUp = popup;
		manager.TimeLeftLabel = timer;
		// The four tiers run 100→5, 250→15, 500→35 and 1000→80. The cost per unit falls from 20 to
		// about 16.7, about 14.3 and 12.5 as the tier grows.
		manager.SaleProducts = new[]
		{
			new DailyCost { CostValue = 100, ProductValue = 5 },
			new DailyCost { CostValue = 250, ProductValue = 15 },
			new DailyCost { CostValue = 500, ProductValue = 35 },
			new DailyCost { CostValue = 1000, ProductValue = 80 }
		};
		return popup;
	}

	static GameObject BuildMoreGames(Parts s, Transform canvas)
	{
		GameObject popup = Popup("MoreGamesPopup", canvas, null);
		HyperCrossList list = popup.AddComponent<HyperCrossList>();
		list.items = new HyperCrossGameObject[3];
		for (int i = 0; i < list.items.Length; i++)
		{
			// The three entries sit 250 apart at y 100, -150 and -400. Each gets its icon, its
			// name text and an install button with no listener added here.
			GameObject item = UI("MoreGame" + i, popup.transform, 0, 100 - 250 * i, 900, 220);
			HyperCrossGameObject game = item.AddComponent<HyperCrossGameObject>();
			GameObject icon = UI("MoreGame" + i + "Icon", item.transform, -350, 0, 180, 180);
			AddImage(icon, null);
			game.storeIcon = icon.AddComponent<HyperCrossGameIcon>();
			GameObject name = UI("MoreGame" + i + "Name", item.transform, 0, 0, 400, 60);
			name.AddComponent<Text>();
			game.gameName = name.AddComponent<HyperCrossGameName>();
			GameObject install = UI("MoreGame" + i + "Install", item.transform, 330, 0, 200, 80);
			AddImage(install, "install_button");
			install.AddComponent<Button>();
			game.installButton = install.AddComponent<HyperCrossInstallButton>();
			list.items[i] = game;
		}
		CloseButton(popup, "MoreGames");
		popup.SetActive(false);
		return popup;
	}

	static void BuildCloudDialogs(Parts s, Transform canvas)
	{
		GameObject dialogGO = UI("CloudDialog", canvas, 0, 0, 800, 600);
		AddImage(dialogGO, "popup_bg");
		LocLabel("CloudDialogText", dialogGO.transform, Game.rowIds.cloudsave_request, 0, 150);
		CloudDialogBox dialog = dialogGO.AddComponent<CloudDialogBox>();
		GameObject yesNo = UI("CloudYesNo", dialogGO.transform, 0, -150, 600, 100);
		// Yes runs three actions in order: it accepts, hides the dialog, then starts the cloud
		// service read from s.cloud at tap time. No only denies and hides.
		Button yes = ButtonObj("CloudYesButton", yesNo.transform, "button", -150, 0, dialog.AcceptConnection, Hide(dialogGO), () => s.cloud.Start());
		LocLabel("CloudYesLabel", yes.transform, Game.rowIds.str_yes);
		Button no = ButtonObj("CloudNoButton", yesNo.transform, "button", 150, 0, dialog.DenyConnection, Hide(dialogGO));
		LocLabel("CloudNoLabel", no.transform, Game.rowIds.str_no);
		// The dismiss button shares the yes/no row's spot (y -150). The dialog holds both
		// references as yesNoBtns and dismissBtn.
		Button dismiss = ButtonObj("CloudDismissButton", dialogGO.transform, "button", 0, -150, Hide(dialogGO));
		LocLabel("CloudDismissLabel", dismiss.transform, Game.rowIds.cloudsave_dismiss_popup);
		dialog.yesNoBtns = yesNo;
		dialog.dismissBtn = dismiss.gameObject;
		dialogGO.SetActive(false);
		s.cloudDialogGO = dialogGO;
		s.canvasManager.cloudDialog = dialog;

		// Device data sits on the left (x -220) and cloud data on the right (x 220), each with its
		// own choose button below.
		GameObject chooseGO = UI("ChooseSavePopup", canvas, 0, 0, 900, 800);
		AddImage(chooseGO, "popup_bg");
		LocLabel("ChooseSaveText", chooseGO.transform, Game.rowIds.cloudsave_saveexists, 0, 300);
		ChooseSavePopup choose = chooseGO.AddComponent<ChooseSavePopup>();
		LocLabel("DeviceTitle", chooseGO.transform, Game.rowIds.cloudsave_device, -220, 180);
		choose.deviceData = Label("DeviceData", chooseGO.transform, string.Empty, -220, 0);
		LocLabel("CloudTitle", chooseGO.transform, Game.rowIds.cloudsave_cloud, 220, 180);
		choose.cloudData = Label("CloudData", chooseGO.transform, string.Empty, 220, 0);
		Button useDevice = ButtonObj("UseDeviceButton", chooseGO.transform, "button", -220, -280, () => s.cloud.UseDeviceData());
		LocLabel("UseDeviceLabel", useDevice.transform, Game.rowIds.cloudsave_usedevice);
		Button useCloud = ButtonObj("UseCloudButton", chooseGO.transform, "button", 220, -280, () => s.cloud.UseCloudData());
		LocLabel("UseCloudLabel", useCloud.transform, Game.rowIds.cloudsave_usecloud);
		chooseGO.SetActive(false);
		s.chooseSave = choose;
	}

	static void BuildQuestionBox(Parts s, Transform canvas)
	{
		GameObject box = UI("QuestionBox", canvas, 0, 0, 800, 500);
		AddImage(box, "popup_bg");
		s.canvasManager.questionLabel = Label("QuestionLabel", box.transform, string.Empty, 0, 100);
		// The question box's answers go to the canvas manager's OnYes and OnNo. The box and its
		// label are handed back to that same manager.
		Button yes = ButtonObj("YesButton", box.transform, "button", -150, -150, s.canvasManager.OnYes);
		LocLabel("YesLabel", yes.transform, Game.rowIds.str_yes);
		Button no = ButtonObj("NoButton", box.transform, "button", 150, -150, s.canvasManager.OnNo);
		LocLabel("NoLabel", no.transform, Game.rowIds.str_no);
		box.SetActive(false);
		s.canvasManager.questionBox = box;
	}

	/// <summary>The full-screen promotion of another game, shown once the tutorial is over.</summary>
	static void BuildCrossPromo(Parts s, Transform canvas)
	{
		// The interstitial sits on the outer object, which stays active; only the inner UI starts
		// hidden. Install runs web.OnTap and then ClickPromo, and close hides the UI and
		// re-enables the escape key.
		GameObject cross = UI("CrossPromo", canvas, 0, 0, 1080, 1920);
		GameObject ui = UI("CrossPromoUI", cross.transform, 0, 0, 1080, 1920);
		GameObject image = UI("CrossPromoImage", ui.transform, 0, 100, 1000, 1500);
		AddImage(image, null);
		GameObject install = UI("CrossPromoInstall", ui.transform, 0, -800, 400, 120);
		AddImage(install, "install_button");
		GoToWeb web = install.AddComponent<GoToWeb>();
		HyperCrossInterstatial interstitial = cross.AddComponent<HyperCrossInterstatial>();
		AddButton(install, web.OnTap, interstitial.ClickPromo);
		ButtonObj("CrossPromoClose", ui.transform, "close", 460, 880, Hide(ui), s.canvasManager.EnableEscapeKey);
		ui.SetActive(false);
		interstitial.background = image;
		interstitial.webPageBtn = web;
		interstitial.gameName = "This Game";
		interstitial.uiGO = ui;
		interstitial.tutorialFinishedPlayerPrefsKey = "TUTORIAL";
		s.crossInterstitial = interstitial;
	}

	// ---------------------------------------------------------------- the tutorial

	/// <summary>
	/// The steps, each ended by the game event TutorialManager ties it to (a step without one has a
	/// button that ends it), and the one-off tutorial popups.
	/// </summary>
	static void BuildTutorial(Parts s, GameObject root)
	{
		TutorialManager tm = s.tutorial;
		Game.rowIds[][] texts =
		{
			new[] { Game.rowIds.Tutorial_1 },
			new[] { Game.rowIds.Tutorial_2, Game.rowIds.Tutorial_3 },
			new[] { Game.rowIds.Tutorial_4 },
			new[] { Game.rowIds.Tutorial_5 },
			new[] { Game.rowIds.Tutorial_6 },
			new[] { Game.rowIds.Tutorial_7 },
			new[] { Game.rowIds.Tutorial_8 },
			new[] { Game.rowIds.Tutorial_9 },
		};
		// Steps 0, 5, 6 and 7 wait for a tap; the others for their game event.
		bool[] tapToGoOn = { true, false, false, false, false, true, true, true };
		tm.tutorialSteps = new List<LinkedStep>();
		for (int i = 0; i < texts.Length; i++)
		{
			GameObject step = UI("TutorialStep" + i, root.transform, 0, 400, 900, 300);
			AddImage(step, "tutorial_panel");
			for (int j = 0; j < texts[i].Length; j++)
			{
				// A multi-line step names its labels with a suffix, e.g. TutorialText1_0 and
				// TutorialText1_1 at y 60 and -20. A single-line step's label has no suffix, e.g.
				// TutorialText0.
				LocLabel("TutorialText" + i + (texts[i].Length > 1 ? "_" + j : string.Empty), step.transform, texts[i][j], 0, 60 - 80 * j);
			}
			if (tapToGoOn[i])
			{
				ButtonObj("TutorialNext" + i, step.transform, "next_arrow", 380, -120, tm.ForceEndStep);
			}
			step.SetActive(false);
			// Each LinkedStep gets only its object here. The list order is the step order.
			tm.tutorialSteps.Add(new LinkedStep { tutorialObject = step });
		}

		tm.MiniGameTutorial = TutorialPopup(s, root, "MiniGameTutorial", Game.rowIds.Tutorial_10);
		// The character tutorial's OK opens the alchemists popup, so BuildCanvas must have run and
		// set s.alchemistsPopup first.
		GameObject character = TutorialPopup(s, root, "NewCharacterTutorial", Game.rowIds.Tutorial_11, Show(s.alchemistsPopup));
		tm.NewCharacterTutorial = character;
		GameObject bell = TutorialPopup(s, root, "BellTutorial", Game.rowIds.Tutorial_12, s.pot.ForceReturnTime);
		tm.BellTutorial = bell;
		// The bell tutorial sets the hourglass's shake going as it appears.
		CallAnimation shake = bell.AddComponent<CallAnimation>();
		// s.hourGlass needs both an Animator and a Button, or one of these lines dereferences
		// null. The bell popup's own Animator calls RunAnimation at time 0 of "Entry", and tapping
		// the hourglass stops the shake.
		shake.mAnimator = s.hourGlass.GetComponent<Animator>();
		bell.AddComponent<Animator>().AddEvent("Entry", 0f, "RunAnimation");
		s.hourGlass.GetComponent<Button>().onClick.AddListener(shake.DisableAnimation);
		tm.FirstTrashTutorial = TutorialPopup(s, root, "FirstTrashTutorial", Game.rowIds.Tutorial_14, s.canvasManager.EnableMenuInteractions);
		tm.SecondTrashTutorial = TutorialPopup(s, root, "SecondTrashTutorial", Game.rowIds.Tutorial_15, s.canvasManager.EnableMenuInteractions);
		tm.ThirdTrashTutorial = TutorialPopup(s, root, "ThirdTrashTutorial", Game.rowIds.tutorial_tips_tricks);
		tm.CreationTutorial = TutorialPopup(s, root, "CreationTutorial", Game.rowIds.Tutorial_17);
		tm.BookComplete = TutorialPopup(s, root, "BookComplete", Game.rowIds.Tutorial_18, Show(s.bookShopPopup), Hide(s.menuUI));
	}

	/// <summary>A one-off tutorial popup: its text and an OK button that closes it (and does what it says).</summary>
	static GameObject TutorialPopup(Parts s, GameObject root, string name, Game.rowIds text, params UnityAction[] onOk)
	{
		// The OK button hides the popup first, then runs the extra actions in the order given.
		// With none, OK only closes it.
		GameObject popup = UI(name, root.transform, 0, 0, 900, 500);
		AddImage(popup, "tutorial_panel");
		LocLabel(name + "Text", popup.transform, text, 0, 80);
		Button ok = ButtonObj(name + "OK", popup.transform, "button", 0, -160, Hide(popup));
		foreach (UnityAction call in onOk)
		{
			ok.onClick.AddListener(call);
		}
		popup.SetActive(false);
		return popup;
	}

	// ---------------------------------------------------------------- references between the parts

	static void WireManagers(Parts s)
	{
		// WireManagers runs after every builder, since it only copies references between the parts
		// they stored in s.
		TutorialManager tm = s.tutorial;
		tm.MenuUI = s.menuUI;
		tm.CurrencyUI = s.currencyUI;
		tm.hourGlass = s.hourGlass;
		tm.potManager = s.pot;

		s.pot.LANDADOR = s.landador;
		s.input.mixButton = s.mixButton;
		// The input handler keeps the mix button reference, and the button starts hidden.
		s.mixButton.SetActive(false);
		s.pot.cloudSaveGO = s.cloudDialogGO;

		LANDADORActivator activator = s.landador.GetComponent<LANDADORActivator>();
		activator.ingredientTargetTransform = s.booksButton;
		// The cast throws InvalidCastException if the coin counter's transform is not a
		// RectTransform.
		activator.coinsTargetTransform = (RectTransform)s.coinsCounter;
		activator.UIIngredientTween = s.booksTween;
		activator.UICoinTween = s.coinsTween;

		s.particles.coinTarget = s.coinsCounter;
		s.particles.gemTarget = s.gemsCounter;
		s.particles.CoinsLabel = s.coinsTween;

		s.ads.LANDADORActivator = s.landador;
		s.ads.selectedTween = s.gemsTween;

		s.cloud.chooseSavePopup = s.chooseSave;
		s.cloud.transitionManager = s.transition;
		// Both arrays list the alchemist entry first and the cauldron second, so the store and the
		// skin manager for each share an index.
		s.cloud.stores = new[] { s.alchemistStore, s.cauldronStore };
		s.cloud.skinManagers = new[] { s.alchemistSkin, s.cauldronSkin };
		s.transition.GameSplashImage = s.fader.GetComponent<Image>();

		GameShare share = s.gameShare;
		share.GameUI = s.gameUI;
		share.PurpleBG = s.purpleBG;
		share.ShareBG = s.shareBG;
		share.ShareButton = s.shareButton;
		// For a share, GameShare turns off the mix button and, for an alchemist share, the store's
		// button row. No transforms are pushed.
		share.DisableObjects = new[] { s.mixButton };
		share.DisableAlchemistObjects = new[] { s.alchemistButtons };
		share.PushAlchemistShare = new RectTransform[0];

		// The room capture and its share (GameShare finds it by name).
		GameObject taker = Go("LANDADORTakeScreenshoot", null);
		LANDADORTakeScreenshotAndShare screenshot = taker.AddComponent<LANDADORTakeScreenshotAndShare>();
		SocialShareActions actions = taker.AddComponent<SocialShareActions>();
		// A capture hides GameUI and the canvas group, shows the share frame, and reads the square
		// share area. It uses the share camera and the logo built in BuildShare.
		screenshot.goToHide = new[] { s.gameUI };
		screenshot.goToShow = new[] { s.shareBG };
		screenshot.canvasToHide = new[] { s.canvasGroup };
		screenshot.screeenShotArea = s.shareArea;
		screenshot.toDisableAtEnd = s.canvasGroup;
		screenshot.logo = s.shareLogo;
		screenshot.gameShare = share;
		screenshot.screenshotCamera = s.shareCamera;
		actions.landadorShareArea = s.shareArea;
		actions.ShareObjects = new[] { s.shareBG };
		actions.DisableShareObjects = new[] { s.gameUI };

		// The captures' buttons: in the share area, in its frame (the canvas), in the discovery popup.
		ButtonObj("TakeRectScreenshotButton", s.shareArea, "share_button", -200, -460, screenshot.TakeRectScreenshot);
		ButtonObj("NormalShareButton", s.shareArea, "share_button", 200, -460, actions.NormalShare);
		ButtonObj("TakeScreenshotButton", s.canvas.transform, "share_button", 440, -700, screenshot.TakeScreenshot);
		// The sprite gets a Button and no collider here. With no Collider2D on the object,
		// Commands.Tap invokes its click directly whenever it is interactable.
		AddButton(SpriteObj("ShareLANDADORButton", s.landador.transform, "share_button", 1.5f, -3.2f, 77).gameObject, actions.ShareLANDADOR);
	}

	/// <summary>The cloud save test buttons (kept across loads, hidden until shown).</summary>
	static void BuildTestCanvas(Parts s)
	{
		// The test canvas is a top-level object apart from the scene's canvas. Its upload button
		// calls UseDeviceData and its download button calls CompareStuff.
		GameObject testCanvas = UI("TestCanvas", null, 0, 0, 1080, 1920);
		TestCanvas test = testCanvas.AddComponent<TestCanvas>();
		test.Upload = ButtonObj("UploadButton", testCanvas.transform, "button", -200, -900, () => s.cloud.UseDeviceData());
		test.Download = ButtonObj("DownloadButton", testCanvas.transform, "button", 200, -900, () => s.cloud.CompareStuff());
		// The settings popup's TestButtonsButton reveals these buttons.
		s.testButtons.onClick.AddListener(test.ShowButtons);
	}
}
