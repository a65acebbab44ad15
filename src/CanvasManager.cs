using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Sits on the object named "Canvas": wallet counters, menu buttons, the shop, the cloud consent
/// dialog and the yes / no question box (also used by Escape to ask before quitting); pays a claimed promo
/// code and shows a refused one's text.
/// </summary>
public class CanvasManager : MonoBehaviour
{
	private static CanvasManager _instance;

	/// <summary>
	/// Other scripts use it from their Awake, which may run before this one's, so a missing
	/// instance is looked up on the Canvas object.
	/// </summary>
	public static CanvasManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = GameObject.Find("Canvas").GetComponent<CanvasManager>();
			}
			return _instance;
		}
	}

	/// <summary>
	/// While true, Escape does not ask to quit (set while the cross promotion is open).
	/// </summary>
	public static bool isBlockedEscapeKey;

	public Material TextMaterial;

	public TextMeshProUGUI coinsLabel;
	public TextMeshProUGUI gemsLabel;

	public Button[] menuButtons;
	public GameObject shop;
	public CloudDialogBox cloudDialog;

	public GameObject questionBox;
	public TextMeshProUGUI questionLabel;
	private Action questionYes;

	public TextMeshProUGUI promoLabel;

	void Awake()
	{
		_instance = this;
		isBlockedEscapeKey = false;
		Inventory.CoinCountChanged += DrawCoins;
		Inventory.GemCountChanged += DrawGems;
		MivoMex.SuccesfullPromoEvent += PayPromo;
		MivoMex.FailedPromoEvent += ShowPromoFailure;
	}

	void Start()
	{
		// Runs after every Awake, so a new player's wiped prefs are read, not the old ones.
		Inventory.LoadSavedData();
		DrawCoins(Inventory.GetCoinCount());
		DrawGems(Inventory.GetGemCount());
	}

	void OnDestroy()
	{
		Inventory.CoinCountChanged -= DrawCoins;
		Inventory.GemCountChanged -= DrawGems;
		MivoMex.SuccesfullPromoEvent -= PayPromo;
		MivoMex.FailedPromoEvent -= ShowPromoFailure;
		if (_instance == this)
		{
			_instance = null;
		}
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && !isBlockedEscapeKey)
		{
			CallQuestionBox(LanguageWizard.GetGameText(Google2u.Game.rowIds.prompt_quit_game), Application.Quit);
		}
	}

	void DrawCoins(int count)
	{
		coinsLabel.text = count.ToString();
	}

	void DrawGems(int count)
	{
		gemsLabel.text = count.ToString();
	}

	/// <summary>
	/// Each coins or gems bundle of the reply flies from the promo label to its counter, which credits it.
	/// </summary>
	void PayPromo(NetReward reward)
	{
		foreach (NetRewardBundle bundle in reward.bundles)
		{
			if (bundle.reward_type == "coins")
			{
				ParticleController.SpawnCoinAtPosition(promoLabel.transform.position, bundle.quantity);
			}
			else if (bundle.reward_type == "gems")
			{
				ParticleController.SpawnGemAtPosition(promoLabel.transform.position, bundle.quantity);
			}
		}
	}

	void ShowPromoFailure(string response)
	{
		promoLabel.text = response;
	}

	/// <summary>
	/// Shows the cloud save consent dialog and marks it as shown for this install.
	/// </summary>
	public void ShowFirstCloudView()
	{
		cloudDialog.gameObject.SetActive(true);
		PlayerPrefs.SetInt("IsFreshInstall", 1);
	}

	public void DisableMenuInterections()
	{
		SetMenuInteractable(false);
	}

	public void EnableMenuInteractions()
	{
		SetMenuInteractable(true);
	}

	void SetMenuInteractable(bool value)
	{
		for (int i = 0; i < menuButtons.Length; i++)
		{
			menuButtons[i].interactable = value;
		}
	}

	public void EnableShop()
	{
		shop.SetActive(true);
	}

	/// <summary>
	/// Asks a yes / no question; onYes runs only on yes. An empty text asks the generic
	/// confirmation.
	/// </summary>
	public void CallQuestionBox(string text, Action onYes)
	{
		if (string.IsNullOrEmpty(text))
		{
			text = LanguageWizard.GetGameText(Google2u.Game.rowIds.str_confirm);
		}
		questionLabel.text = text;
		questionYes = onYes;
		questionBox.SetActive(true);
	}

	public void OnYes()
	{
		// The box is closed before the answer runs, so the answer may ask another question.
		Action answer = questionYes;
		questionYes = null;
		questionBox.SetActive(false);
		if (answer != null)
		{
			answer();
		}
	}

	public void OnNo()
	{
		questionYes = null;
		questionBox.SetActive(false);
	}

	/// <summary>
	/// Lets Escape ask to quit again; the cross promotion's close button calls it.
	/// </summary>
	public void EnableEscapeKey()
	{
		isBlockedEscapeKey = false;
	}
}
