using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// One book button of the BookShop: drawn locked, owned or completed. A tap chooses an owned book,
/// unlocks a locked one for free once its key book is completed, or else buys it.
/// </summary>
public class UIBook : MonoBehaviour
{
	public Image bookRenderer;
	public Image bgRenderer;
	public TextMeshProUGUI nameLabel;
	public TextMeshProUGUI countLabel;
	public GameObject priceObject;
	public TextMeshProUGUI priceLabel;
	public float selectedScale = 1.1f;

	public BookData currentBook;
	public bool Completed;

	private List<Books> completedBooks;

	/// <summary>
	/// The first book is always owned; the others once unlocked.
	/// </summary>
	bool isOwned
	{
		get { return currentBook.bookType == Books.Book_1 || PlayerPrefs.GetInt(currentBook.bookType + "_OWNED") == 1; }
	}

	bool isFree
	{
		get { return completedBooks.Contains(currentBook.bookKeyUnlock); }
	}

	public void LoadBookData(BookData data, ref List<Books> completedBooks, bool isOn)
	{
		currentBook = data;
		this.completedBooks = completedBooks;
		int count = data.Count;
		Completed = count >= data.LimitCount;

		nameLabel.text = data.Name;
		nameLabel.font = LanguageWizard.GetCurrentFont();
		countLabel.text = count + "/" + data.LimitCount;

		if (isOwned)
		{
			bookRenderer.sprite = data.bookSprite;
			bgRenderer.sprite = Completed ? data.completedBGSprite : data.normalBGSprite;
			priceObject.SetActive(false);
		}
		else
		{
			bookRenderer.sprite = data.lockedSprite;
			bgRenderer.sprite = data.normalBGSprite;
			// A book its key book makes free shows no price.
			priceObject.SetActive(!isFree);
			priceLabel.text = data.Price.ToString();
		}

		if (isOn)
		{
			transform.localScale = new Vector3(selectedScale, selectedScale, selectedScale);
		}
	}

	public void OnTap()
	{
		if (isOwned)
		{
			ChooseBook();
			return;
		}

		if (!isFree && !Inventory.PurchaseWithCoins(currentBook.Price))
		{
			return;
		}

		PlayerPrefs.SetInt(currentBook.bookType + "_OWNED", 1);
		ChooseBook();
	}

	/// <summary>
	/// Loads the book (RecipesManager follows BookLoad) and redraws the shop for the new glow.
	/// </summary>
	void ChooseBook()
	{
		BookShop.CallBookLoad(currentBook.bookType);
		BookShop.instance.OnEnable();
	}
}
