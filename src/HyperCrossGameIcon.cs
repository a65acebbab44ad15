/*
 * Shows a promoted game's store icon on the Image of the same object. It downloads the icon from
 * game.storeIcon whenever the game or the Image is assigned, and once more in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using RensaVia.CrossPromotion;

[RequireComponent(typeof(Image))]
public class HyperCrossGameIcon : MonoBehaviour {

	private Image _image;

	public Image image
	{
		get
		{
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

	public void Refresh()
	{
		if(game == null)
		{
			return;
		}
		
			// Always takes the download path, treating storeIcon as a URL.
			SetPicture(game.storeIcon, true);
		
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
			// Earlier downloads keep running, so when calls overlap, the one that finishes last
			// sets the sprite.
			StartCoroutine(DownloadImg(path));
		}
	}

	/// <summary>
	/// The 1x1 texture is a placeholder that LoadImageIntoTexture resizes to the downloaded image.
	/// A failed download leaves the icon as it is.
	/// </summary>
	IEnumerator DownloadImg(string url)
	{
		Texture2D texture = new Texture2D(1, 1);
		WWW www = new WWW(url);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			yield break;
		}
		www.LoadImageIntoTexture(texture);
		Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		image.sprite = sprite;
	}
}
