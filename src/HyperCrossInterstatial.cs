/*
 * Runs a cross-promotion interstitial. After a one-second wait it picks a game from
 * CrossPromotionState.games, and assigning it starts the image download and sets the web link. If
 * the tutorial key holds a nonzero value, it waits loadingTimeLogo seconds and then polls every
 * 0.2 seconds. uiGO is shown and a show event sent only if the image arrived and no scene loaded
 * meanwhile. The last image and link are kept in PlayerPrefs for runs where the download fails or
 * no game is chosen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class HyperCrossInterstatial : MonoBehaviour
{
	public GameObject background;
	public GoToWeb webPageBtn;
	public String gameName;
	public float loadingTimeLogo = 1.6f;
	
	private Image _image;
	public GameObject uiGO;

	private bool hasBeenLoaded;
	private bool cancelLoad;

	public string tutorialFinishedPlayerPrefsKey;

	/// <summary>
	/// Reads the Image from background, not from this object; setting it re-runs Refresh.
	/// </summary>
	public Image image {
		get {
			if (_image == null) {
				_image = background.GetComponent<Image>();
			}
			return _image;
		}
		set {
			_image = value;
			Refresh();
		}
	}

	private RensaVia.CrossPromotion.HyperGame _game;

	public RensaVia.CrossPromotion.HyperGame game {
		get {
			return _game;
		}
		set {
			_game = value;
			Refresh();
		}
	}

	/// <summary>
	/// The one-second wait gives CrossPromotionState.games a chance to arrive.
	/// </summary>
	IEnumerator Start()
	{
		if(gameName == string.Empty)
		{
			Debug.LogError("HyperCrossInterstatial.cs:: Add a Game Name!");
		}
		
		if(tutorialFinishedPlayerPrefsKey == string.Empty)
		{
			Debug.LogError("HyperCrossInterstatial.cs:: There should be a Tutorial PlayerPref!");
		}

		yield return new WaitForSeconds(1.0f);
		RensaVia.CrossPromotion.HyperGame[] allGames = RensaVia.CrossPromotion.CrossPromotionState.games;
		
		if(allGames != null) {
			// CROSS PROMO LOGIC
			List<int> maxRankIndexes = new List<int>();
			List<int> normalRankIndexes = new List<int>();
			
			// Games with cross_promotion 2 or more go into both lists, since they also pass the >
			// 0 test; games at 0 or below go into neither.
			for(var i = 0; i < allGames.Length; i++)
			{
				if(allGames[i].cross_promotion >= 2)
				{
					maxRankIndexes.Add(i);
				}
				if(allGames[i].cross_promotion > 0)
				{
					normalRankIndexes.Add(i);
				}
			}
			
			// Default pick: the first top-ranked game, or index 0 when there is none.
			int finalIndex = maxRankIndexes.Count > 0 ? maxRankIndexes[0] : 0;
			
			if(maxRankIndexes.Count > 0) {
				// Example: A (this game, 2), B (1), C (0) gives max [0] and normal [0, 1]. The
				// only top game is this one, so normal games are drawn until one other than A
				// comes up, here B, with at most 11 draws. With one normal game or fewer, A stays
				// chosen.
				if(maxRankIndexes.Count == 1 && allGames[maxRankIndexes[0]].name == gameName)
				{
					if(normalRankIndexes.Count > 1)
					{
						var safeBLoop = 0;
						finalIndex = maxRankIndexes[0];
						while(finalIndex == maxRankIndexes[0])
						{
							finalIndex = normalRankIndexes[UnityEngine.Random.Range(0, normalRankIndexes.Count)];
							safeBLoop++;
							if(safeBLoop > 10){break;}
						}
					}
				}
				else
				{
					// Several top games, or one that isn't this game: draw among them until the
					// name differs from gameName, stopping after 11 draws, so the last draw can
					// still be this game.
					int safeLoop = 0;
					do
					{
						finalIndex = maxRankIndexes[UnityEngine.Random.Range(0, maxRankIndexes.Count)];
						safeLoop++;
						if(safeLoop > 10){break;}
					}
					while(allGames[finalIndex].name == gameName);
				}
			}
			else if(normalRankIndexes.Count > 0)
			{
				// No top-ranked game: the same bounded draw over games ranked above 0; with none
				// at all, index 0 is kept.
				int safeLoop = 0;
				do
				{
					finalIndex = normalRankIndexes[UnityEngine.Random.Range(0, normalRankIndexes.Count)];
					safeLoop++;
					if(safeLoop > 10){break;}
				}
				while(allGames[finalIndex].name == gameName);
			}
			
			game = allGames[finalIndex];
		}
		
		// From here on, any scene load sets cancelLoad, which ends the wait and keeps the promo
		// hidden; OnDisable removes the handler.
		SceneManager.sceneLoaded += OnLevelLoad;
		// GetInt returns 0 for a missing key, so the promo stays hidden until the tutorial key
		// holds a nonzero value.
		if(PlayerPrefs.GetInt(tutorialFinishedPlayerPrefsKey) != 0)
		{
			yield return new WaitForSeconds(loadingTimeLogo);
			var tries = 0;
			// tries runs from 0 to 50, so there are at most 51 waits of 0.2 seconds, about 10.2
			// seconds after the logo delay.
			while(!hasBeenLoaded && tries <= 50)
			{
				if(cancelLoad)
				{
					break;
				}
				
				yield return new WaitForSeconds(0.2f);
				tries++;
			}
			
			if(hasBeenLoaded && !cancelLoad)
			{
				uiGO.SetActive(true);
				CanvasManager.isBlockedEscapeKey = true;
				// hasBeenLoaded is only set by a download that Refresh starts for a non-null game,
				// so game is set here.
				ShowCrossPromo(game.name); // ANALYTICS
			}
		}
	}

	public void ClickBanner(string value)
	{
		ClickCrossPromo(value); // ANALYTICS
	}

	public void ClickPromo()
	{
		ClickCrossPromo(game.name); // ANALYTICS
	}

	private void OnDisable() {
		SceneManager.sceneLoaded -= OnLevelLoad;
	}

	/// <summary>
	/// Also stores the platform link under "WebLink", so when no game is set the button falls back
	/// to the last stored link.
	/// </summary>
	public void Refresh()
	{
		if (game != null)
		{
			SetPicture(game.intersitial, true);
			webPageBtn.SetWebLink(Application.platform == RuntimePlatform.Android ? game.androidLink : game.iOSLink);
			PlayerPrefs.SetString("WebLink", Application.platform == RuntimePlatform.Android ? game.androidLink : game.iOSLink);
		}
		else
		{
			webPageBtn.SetWebLink(PlayerPrefs.GetString("WebLink"));
		}
	}

	public void SetPicture(string path, bool isExternal)
	{
		if (!isExternal)
		{
			Sprite image = Resources.Load(path, typeof(Sprite)) as Sprite;
			this.image.sprite = image;
		}
		else
		{
			StartCoroutine(DownloadImg(path));
		}
	}

	IEnumerator DownloadImg(string url)
	{
		// Cleared at the start of each download so the wait in Start only sees this download's
		// result.
		hasBeenLoaded = false;
		Texture2D texture = new Texture2D(1, 1);
		WWW www = new WWW(url);
		yield return www;
		// On failure, the PNG saved as base64 after the last successful download is shown; with
		// nothing saved, hasBeenLoaded stays false and the wait in Start runs out.
		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.Log("No internet conection or couldn't download the image");
			if(PlayerPrefs.HasKey("ImgIntersitial"))
			{
				texture.LoadImage(Convert.FromBase64String( PlayerPrefs.GetString("ImgIntersitial")));
				Sprite spriteFaile = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
				image.sprite = spriteFaile;
				
				hasBeenLoaded = true;
			}
			
		}
		else
		{
			// On success the texture is shown, marked loaded, and re-encoded as PNG and then
			// base64 so it fits a PlayerPrefs string for the fallback above.
			www.LoadImageIntoTexture(texture);
			Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			
			image.sprite = sprite;
			
			hasBeenLoaded = true;
			//Save image
			PlayerPrefs.SetString("ImgIntersitial", Convert.ToBase64String(texture.EncodeToPNG()));
		}
	}

	void OnLevelLoad (Scene scene, LoadSceneMode mode)
	{
		// A scene load cancels any pending show of the promo.
		cancelLoad = true;
	}

	// ANALYTICS
	public static void ShowCrossPromo(string gameName)
	{
		string eventName = "Cross Promo Show";
	
		Dictionary<string, object> evParameters = new Dictionary<string, object>();

        evParameters.Add("Game Name", gameName);

		Analytics.CustomEvent(eventName, evParameters);
	}

	// ANALYTICS
	public static void ClickCrossPromo(string gameName)
	{
		string eventName = "Cross Promo Click";
	
		Dictionary<string, object> evParameters = new Dictionary<string, object>();

        evParameters.Add("Game Name", gameName);

		Analytics.CustomEvent(eventName, evParameters);
	}

}
