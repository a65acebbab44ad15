/*
 * Tracks which store items are unlocked, saving each as a PlayerPrefs int under StoreKey plus the
 * item's index, and splits items into purchased and locked maps keyed by that index. Item 0 is
 * forced unlocked, so it is always owned. Random picks and purchases work on these maps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class GenericGameStore : MonoBehaviour
{
	[SerializeField]
	private List<GenericGameStoreItem> StoreItems = new List<GenericGameStoreItem>();
	private Dictionary<int, GenericGameStoreItem> PurchasedStoreItems = new Dictionary<int, GenericGameStoreItem>();
	private Dictionary<int, GenericGameStoreItem> LockedStoreItems = new Dictionary<int, GenericGameStoreItem>();
	private bool storeLoaded = false;

	public string StoreKey = "Market_CustomKey_";
	public string path = string.Empty;

	bool isStoreLoaded
	{
		get
		{
			if (!storeLoaded)
			{
				LoadStore();
			}
			return storeLoaded;
		}
	}
	void Awake()
	{
		ForceUnlock(0);
		LoadStore();
	}

	public bool isItemUnlocked(int ID)
	{
		// GetInt returns 0 for a missing key, so items never saved count as locked.
		if(PlayerPrefs.GetInt(StoreKey + ID) == 0)
		{
			return false;
		}
		return true;
	}
	public void ForceUnlock(int ID)
	{
		PlayerPrefs.SetInt(StoreKey + ID, 1);
	}

	public int GetRandomUnLockedItem()
	{
		// 0 doubles as the empty result here, unlike GetRandomLockedItem, which returns -1.
		if (PurchasedStoreItems.Count > 0)
		{
			int randomIndex = UnityEngine.Random.Range(0, PurchasedStoreItems.Count);
			int index = 0;
			foreach (KeyValuePair<int, GenericGameStoreItem> pair in PurchasedStoreItems)
			{
				if (index == randomIndex)
				{
					return pair.Key;
				}
				index++;
			}
			return 0;
		}
		return 0;
	}
	public bool isEmpty()
	{
		// True once no locked items remain, which also covers a store with no items.
		return LockedStoreItems.Count <= 0;
	}

	public int GetRandomLockedItem()
	{
		if (LockedStoreItems.Count > 0)
		{
			int randomIndex = UnityEngine.Random.Range(0, LockedStoreItems.Count);
			int index = 0;
			foreach (KeyValuePair<int, GenericGameStoreItem> pair in LockedStoreItems)
			{
				if (index == randomIndex)
				{
					return pair.Key;
				}
				index++;
			}
			return -1;
		}
		return -1;
	}

	/// <summary>
	/// Adds without clearing either map, so it must run once per instance; a second pass would
	/// throw on duplicate keys.
	/// </summary>
	private void LoadStore()
	{
		ForceUnlock(0);
		for (int i = 0; i < StoreItems.Count; i++)
		{
			if (isItemUnlocked(i))
			{
				PurchasedStoreItems.Add(i, StoreItems[i]);
			}
			else
			{
				LockedStoreItems.Add(i, StoreItems[i]);
			}
		}
		storeLoaded = true;
	}
	public int GetItemsCount()
	{
		return StoreItems.Count;
	}
	public void PurchaseProduct(int ID)
	{
		// Already owned or unknown IDs are ignored, so buying twice has no effect.
		if (LockedStoreItems.ContainsKey(ID))
		{
			PurchasedStoreItems.Add(ID, LockedStoreItems[ID]);
			LockedStoreItems.Remove(ID);
			PlayerPrefs.SetInt(StoreKey + ID, 1);
		}
	}
	public Sprite GetSprite(int ID)
	{
		return StoreItems[ID].GetSprite(ID, path);
	}

}
