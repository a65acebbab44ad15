/*
 * Serializable shop entry for one book, holding its sprites, price, unlock key and limit. The
 * localized name and the owned count are looked up again on every read rather than stored.
 */
using System;
using UnityEngine;

[Serializable]
public class BookData
{
	public Books bookType;
	public Books bookKeyUnlock;
	public int Price;

	public Sprite bookSprite;
    public Sprite menuBookSprite;
    public Sprite lockedSprite;

    public Sprite normalBGSprite;
    public Sprite completedBGSprite;

    public int LimitCount = 10;

    public string Name
    {
        get
        {
            return LanguageWizard.GetBookName((int)bookType);
        }
    }

    public int Count
    {
        get
        {
            return RoomIngredientsManager.instance.GetBookCount(bookType);
        }
    }
}
