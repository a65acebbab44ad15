/*
 * On each enable, shows the current recipe book's sprite, using RecipesManager.currentBook as an
 * index into the BookShop's ShopBookData entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrawCurrentBookSymbol : MonoBehaviour {
    public BookShop bookData;
    private Image _imgRenderer;
    public Image imgRenderer
    {
        get
        {
            if (_imgRenderer == null)
            {
                _imgRenderer = GetComponent<Image>();
            }
            return _imgRenderer;
        }
    }

    private void OnEnable()
    {
        imgRenderer.sprite = bookData.ShopBookData[(int)RecipesManager.currentBook].bookSprite;
    }

}
