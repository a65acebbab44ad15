/*
 * On each enable, matches the book buttons to the shop data. Button i shows entry i, and buttons
 * beyond the data are hidden. The glow moves onto the button whose index equals the current book.
 * Completed books are gathered into a list that is passed by ref to each button. The static
 * BookLoad event is raised through CallBookLoad.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System;
using UnityEngine.Events;

public class BookShop : MonoBehaviour
{


    public delegate void BookShopAction(Books iBook);
    public static event BookShopAction BookLoad;

    public GameObject bookGlow;
    public BookData[] ShopBookData;
    public UIBook[] bookButtons;

    public List<Books> completedBooks = new List<Books>();
    public static BookShop instance;

    void Start()
    {
        instance = this;
    }

    public static void CallBookLoad(Books iBook)
    {
        if (BookLoad != null)
        {
            BookLoad(iBook);
        }
    }

    public void OnEnable()
    {
        bookGlow.gameObject.SetActive(false);
        for (int i = 0; i < bookButtons.Length; i++)
        {
            bool isOn = false;
            // The index is cast to Books, so the button order must follow the order of the enum.
            if (RecipesManager.currentBook == (Books)i)
            {
                bookGlow.gameObject.SetActive(true);

                isOn = true;
                bookGlow.transform.position = bookButtons[i].transform.position;
            }
            else
            {
                bookButtons[i].transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (i< ShopBookData.Length)
            {
                bookButtons[i].LoadBookData(ShopBookData[i],ref completedBooks, isOn);

                // The Contains check keeps each book in the list once across repeated enables.
                if(bookButtons[i].Completed && !completedBooks.Contains(bookButtons[i].currentBook.bookType))
                {
                    completedBooks.Add(bookButtons[i].currentBook.bookType);
                }
            }
            else
            {
                bookButtons[i].gameObject.SetActive(false);
            }
        }
    }
}
