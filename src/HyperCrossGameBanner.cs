using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using RensaVia.CrossPromotion;

/// <summary>
/// Shows a promoted game's social image, downloaded from its URL, on the Image on this object.
/// </summary>
[RequireComponent(typeof(Image))]
public class HyperCrossGameBanner : MonoBehaviour {

	private Image _image;

	public Image image
	{
		get
		{
			// Fetched lazily, so the getter works even before Awake has run.
			if(_image == null)
			{
				_image = GetComponent<Image>();
			}
			return _image;
		}
		set
		{
			_image = value;
			Refresh();
		}
	}

	private HyperGame _game;

	public HyperGame game
	{
		get
		{
			return _game;
		}
		set
		{
			_game = value;
			Refresh();
		}
	}

	void Awake()
	{
		Refresh();
	}
	
	void OnEnable()
	{
		// With no game assigned yet, this asks HyperCrossActions to refresh, which can supply one.
		if(game == null)
		{
			HyperCrossActions.instance.Refresh();
		}
	}

	public void Refresh()
	{
		// Nothing is shown until a game is assigned. Setting game later calls Refresh again.
		if(game == null)
		{
			return;
		}

			SetPicture(game.socialImage, true);
		Debug.Log("Refresh");
		Debug.Log(game.socialImage);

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
			// An earlier download still running is stopped, so it can't overwrite this game's image.
			StopAllCoroutines();
			StartCoroutine(DownloadImg(path));
		}
	}

	/// <summary>
	/// A new texture and sprite are created on every call. Only the last download started sets the
	/// image.
	/// </summary>
	IEnumerator DownloadImg(string url)
	{
		Texture2D texture = new Texture2D(1, 1);
		WWW www = new WWW(url);
		yield return www;
		www.LoadImageIntoTexture(texture);
		Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		image.sprite = sprite;
	}

}
