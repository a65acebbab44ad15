// The engine's part of the game: the scenes of the build, made as the editor's scene files would make them
// (every object, component, field and reference; Button targets; the animation events of the clips).
// The code uses two build indexes: 1, the game, and 2, the transition scene (the splash): its
// TransitionManager fades in, loads 1 additively, fades out and unloads 2. The build starts there; to reload
// the game, the game scene's TransitionManager.LoadTransitionScene loads 2 and unloads 1.
using System;
using System.IO;
using System.Reflection;
using Google2u;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class GameScenes
{
	/// <summary>Where MivoMex posts promo codes (the promo server stand-in); null keeps the scene's default.</summary>
	public static string promoURL;

	/// <summary>The cross-promotion games list, read through file://.</summary>
	public static string gamesListURL = new Uri(Path.Combine(AppContext.BaseDirectory, "data", "crosspromo", "games.json")).AbsoluteUri;

	public const int GameScene = 1, TransitionScene = 2;

	public static void Register()
	{
		EngineHost.RegisterScene(GameScene, "Game", BuildGame);
		EngineHost.RegisterScene(TransitionScene, "Transition", BuildSplash);
	}

	/// <summary>
	/// Loads the first scene (the splash) and runs until it has faded away over the game scene and unloaded,
	/// and a returning player's cross promotion has come up.
	/// </summary>
	public static void Start()
	{
		SceneManager.LoadScene(TransitionScene);
		EngineHost.Run(6f);
	}

	// ---------------------------------------------------------------- splash (the transition scene)

	/// <summary>
	/// A full-screen splash image (transparent at first) and the TransitionManager that fades it in, loads
	/// the game scene, fades it out and unloads the transition scene.
	/// </summary>
	static void BuildSplash()
	{
		GameObject canvas = UI("SplashCanvas", null, 0, 0, 1080, 1920);
		Image splash = AddImage(UI("GameSplashImage", canvas.transform, 0, 0, 1080, 1920), "splash");
		splash.color = new Color(1, 1, 1, 0);
		TransitionManager transition = canvas.AddComponent<TransitionManager>();
		transition.GameSplashImage = splash;
		transition.transtionScene = true;
	}

	// ---------------------------------------------------------------- helpers

	/// <summary>A plain object under parent at a local position.</summary>
	public static GameObject Go(string name, Transform parent, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.SetParent(parent, false);
		}
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>A UI object (RectTransform) of the given size.</summary>
	public static GameObject UI(string name, Transform parent, float x = 0, float y = 0, float w = 100, float h = 100)
	{
		GameObject go = Go(name, parent, x, y);
		RectTransform rect = go.AddComponent<RectTransform>();
		rect.sizeDelta = new Vector2(w, h);
		return go;
	}

	/// <summary>The art of the game is not here: a placeholder sprite named like the asset.</summary>
	public static Sprite Art(string name)
	{
		return Resources.Load<Sprite>("Sprites/" + name);
	}

	static AudioClip Clip(string name, float seconds)
	{
		return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
	}

	static SpriteRenderer AddSprite(GameObject go, string sprite, int order = 0)
	{
		SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
		sr.sprite = sprite != null ? Art(sprite) : null;
		sr.sortingOrder = order;
		return sr;
	}

	static SpriteRenderer SpriteObj(string name, Transform parent, string sprite, float x = 0, float y = 0, int order = 0)
	{
		return AddSprite(Go(name, parent, x, y), sprite, order);
	}

	static Image AddImage(GameObject go, string sprite)
	{
		Image image = go.AddComponent<Image>();
		image.sprite = sprite != null ? Art(sprite) : null;
		return image;
	}

	static Image ImageObj(string name, Transform parent, string sprite, float x = 0, float y = 0, float w = 100, float h = 100)
	{
		return AddImage(UI(name, parent, x, y, w, h), sprite);
	}

	static Button AddButton(GameObject go, params UnityAction[] onClick)
	{
		Button button = go.AddComponent<Button>();
		foreach (UnityAction call in onClick)
		{
			button.onClick.AddListener(call);
		}
		return button;
	}

	/// <summary>A UI button with an image and the listeners of its onClick.</summary>
	static Button ButtonObj(string name, Transform parent, string sprite, float x, float y, params UnityAction[] onClick)
	{
		GameObject go = UI(name, parent, x, y, 160, 80);
		AddImage(go, sprite);
		return AddButton(go, onClick);
	}

	static TextMeshProUGUI Label(string name, Transform parent, string text, float x = 0, float y = 0)
	{
		TextMeshProUGUI label = UI(name, parent, x, y, 400, 60).AddComponent<TextMeshProUGUI>();
		label.text = text;
		return label;
	}

	static Text UText(string name, Transform parent, string text, float x = 0, float y = 0)
	{
		Text label = UI(name, parent, x, y, 300, 60).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static TextMeshPro WorldLabel(string name, Transform parent, string text, float x = 0, float y = 0)
	{
		TextMeshPro label = Go(name, parent, x, y).AddComponent<TextMeshPro>();
		label.text = text;
		return label;
	}

	/// <summary>A UI label whose text comes from the Game table in the current language.</summary>
	static TextMeshProUGUI LocLabel(string name, Transform parent, Game.rowIds id, float x = 0, float y = 0, bool outline = false)
	{
		TextMeshProUGUI label = Label(name, parent, string.Empty, x, y);
		LocalizedGameText loc = label.gameObject.AddComponent<LocalizedGameText>();
		loc.Ulabel = label;
		loc.ids = id;
		loc.hasOutline = outline;
		return label;
	}

	static BoxCollider2D AddBox(GameObject go, float w, float h)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(w, h);
		return box;
	}

	static UnityAction Show(GameObject go)
	{
		return () => go.SetActive(true);
	}

	static UnityAction Hide(GameObject go)
	{
		return () => go.SetActive(false);
	}

	/// <summary>
	/// Sets a field the editor serializes but the script keeps private ([SerializeField]).
	/// </summary>
	static void SetSerialized(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}
}
