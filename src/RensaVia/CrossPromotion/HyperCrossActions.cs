using System.Collections;
using UnityEngine;
using LitJson;

namespace RensaVia.CrossPromotion
{
	/// <summary>
	/// Reads the games list (a JSON array of HyperGame) from URL, makes the image URLs that are relative
	/// absolute against the list's own folder, stores the list in CrossPromotionState and gives the banner
	/// the top-ranked game.
	/// </summary>
	public class HyperCrossActions : MonoBehaviour
	{
		public static HyperCrossActions instance;

		// Set by the scene.
		public string URL;
		public HyperCrossGameBanner banner;

		void Awake()
		{
			if(instance == null)
			{
				instance = this;
			}
		}

		void Start()
		{
			Refresh();
		}

		public void Refresh()
		{
			StartCoroutine(LoadGames());
		}

		IEnumerator LoadGames()
		{
			WWW www = new WWW(URL);
			yield return www;

			if(!string.IsNullOrEmpty(www.error))
			{
				Debug.Log("HyperCrossActions:: couldn't download the games list: " + www.error);
				yield break;
			}

			HyperGame[] games = JsonMapper.ToObject<HyperGame[]>(www.text);
			string folder = URL.Substring(0, URL.LastIndexOf('/') + 1);
			HyperGame top = null;
			foreach(HyperGame game in games)
			{
				game.socialImage = Resolve(folder, game.socialImage);
				game.storeIcon = Resolve(folder, game.storeIcon);
				game.intersitial = Resolve(folder, game.intersitial);
				if(top == null || game.cross_promotion > top.cross_promotion)
				{
					top = game;
				}
			}

			CrossPromotionState.SetGames(games);

			if(banner != null && top != null)
			{
				banner.game = top;
			}
		}

		static string Resolve(string folder, string image)
		{
			return image.Contains("://") ? image : folder + image;
		}
	}
}
