/*
 * Loads an item sprite from Resources on first request and reuses it afterwards.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GenericGameStoreItem
{
	private Sprite itemSprite;
	public Sprite GetSprite(int ID, string Path)
	{
		if (itemSprite == null)
		{
			itemSprite = Resources.Load<Sprite>(Path + ID); 
		}
		return itemSprite;
	}
}
