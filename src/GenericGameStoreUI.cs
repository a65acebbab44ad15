/*
 * Pages through store items with a fixed row of mirror slots, tinting the equipped skin and giving
 * locked items a shared material. Tapping an unlocked mirror equips it. The random purchase asks
 * for confirmation, spends gems, then unlocks, equips and redraws.
 */
using UnityEngine;
using UnityEngine.UI;

public class GenericGameStoreUI : MonoBehaviour
{
	public Image CurrentSelected;
	public GenericGameStoreUIMirror[] mirrors;
	public GenericGameStore store;
	public GenericSkinManager skinManager;
	public Color selectedColor;
	private int CurrentPage = 0;
	public GameObject[] LANDADORObjects;
	public int ItemPrice = 5;
	private int GetPageLimit()
	{
		// Page count rounds up: 10 items over 4 mirrors gives 3 pages.
		return Mathf.CeilToInt((float)store.GetItemsCount() / mirrors.Length);
	}
	void OnEnable()
	{
		DrawMirrorsAtPage(CurrentPage);
	}
	public void PurchaseRandomItem()
	{
		if(!store.isEmpty()) 
		{
			// Too few gems closes this panel and opens the shop instead of asking.
			if (!Inventory.CanUseGems(ItemPrice))
			{
				gameObject.SetActive(false);
				CanvasManager.instance.EnableShop();
				return;
			}
			CanvasManager.instance.CallQuestionBox(string.Empty, CallPurchaseRandomItem);
		}
	}
	public int GetRandomUnlockedItem()
	{
		return store.GetRandomUnLockedItem();
	}
	public bool isItemUnlocekd(int ID)
	{
		return store.isItemUnlocked(ID);
	}
	public void CallPurchaseRandomItem()
	{
		int random = store.GetRandomLockedItem();
		if (random >= 0)
		{
			if (Inventory.PurchaseWithGems(ItemPrice))
			{
				store.PurchaseProduct(random);
				skinManager.SetSkin(random);
				RefreshPage();
				// Toggling off and on makes each object run its OnDisable and OnEnable again.
				for (int i = 0; i < LANDADORObjects.Length; i++)
				{
					LANDADORObjects[i].SetActive(false);
					LANDADORObjects[i].SetActive(true);
				}
				SoundManager.instance.PlaySound("SFX_New alchemist");
			}
			// Runs whenever a locked item was found, whether or not the gem purchase succeeded.
			CloudSaveManagerOG.instance.CompareStuff();
		}
	}
	public void PreviousPage()
	{
		CurrentPage--;
		if (CurrentPage < 0)
		{
			CurrentPage = GetPageLimit() - 1;
		}
		DrawMirrorsAtPage(CurrentPage);
	}
	public void NextPage()
	{
		CurrentPage++;
		if (CurrentPage >= GetPageLimit())
		{
			CurrentPage = 0;
		}
		DrawMirrorsAtPage(CurrentPage);
	}
	public void SetRandomSkin()
	{
		skinManager.SetSkin(store.GetRandomUnLockedItem());
		DrawMirrorsAtPage(CurrentPage);
	}
	public void MirrorTapped(GenericGameStoreUIMirror selection)
	{
		if (isItemUnlocekd(selection.currentID))
		{
			skinManager.SetSkin(selection.currentID);
			DrawMirrorsAtPage(CurrentPage);
		}
	}
	public void RefreshPage()
	{
		DrawMirrorsAtPage(CurrentPage);
	}
	void DrawMirrorsAtPage(int currentPage)
	{
		CurrentSelected.sprite = skinManager.GetCurrentSelected();
		// First item index on the page: page 2 with 4 mirrors starts at 8, and with 10 items slots
		// 2 and 3 are hidden.
		int realIndex = (currentPage) * mirrors.Length;
		for (int i = 0; i < mirrors.Length; i++)
		{
			if (realIndex + i < store.GetItemsCount())
			{
				// Toggled so each visible mirror re-runs its enable logic before being filled.
				mirrors[i].gameObject.SetActive(false);
				mirrors[i].gameObject.SetActive(true);
				mirrors[i].SetSprite(store.GetSprite(realIndex + i), realIndex + i);
				mirrors[i].mRenderer.color = Color.white;
				if (store.isItemUnlocked(realIndex + i))
				{					
					if (realIndex + i == skinManager.currentID)
					{
						mirrors[i].mRenderer.material = null;
						mirrors[i].mRenderer.color = selectedColor;
					}
					else
					{
						mirrors[i].mRenderer.material = null;
						mirrors[i].mRenderer.color = Color.white;
					}
				}
				else
				{
					// Locked items keep the white tint set above and take CanvasManager's
					// TextMaterial instead of the default.
					mirrors[i].mRenderer.material = CanvasManager.instance.TextMaterial;
				}
			}
			else
			{
				mirrors[i].gameObject.SetActive(false);
			}
			
		}
	}
}
