/*
 * On enable, shows the current book's cover from BookShop data, unless no BookShop instance
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetBookCover : MonoBehaviour
{
	public Image coverRenderer;

	void OnEnable()
	{
		if (coverRenderer == null)
		{
			coverRenderer = GetComponent<Image>();
		}

		if (BookShop.instance != null)
		{
			coverRenderer.sprite = BookShop.instance.ShopBookData[(int)RecipesManager.currentBook].bookSprite;
		}
	}
}
