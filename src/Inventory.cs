/*
 * Holds the player's two currency counts in static fields, mirrors them into PlayerPrefs and
 * announces each change through the CoinCountChanged and GemCountChanged actions. LoadSavedData
 * reads the stored counts, keeps the field defaults for any missing key, and sets dataLoaded.
 * AddCoins and AddGem load first if needed, and SaveData writes nothing before that flag is set. A
 * purchase subtracts only when the count would not drop below zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

public class Inventory:MonoBehaviour {

    public static Action<int> CoinCountChanged;
    public static Action<int> GemCountChanged;

    private static int GoldCount;
    private static int GemCount;

    private static bool dataLoaded;

    public static void LoadSavedData()
    {
        if(PlayerPrefs.HasKey("DerpyCounts"))
        {
            GoldCount = PlayerPrefs.GetInt("DerpyCounts");
        }

        if (PlayerPrefs.HasKey("SmartyCounts"))
        {
            GemCount = PlayerPrefs.GetInt("SmartyCounts");
        }

        if(GemCountChanged != null)
        {
            GemCountChanged(GemCount);
        }

        if(CoinCountChanged != null)
        {
            CoinCountChanged(GoldCount);
        }

        dataLoaded = true;
        
    }

    private static void SaveData()
    {
        // Holding back the write until data is loaded keeps in-memory zeros from overwriting the
        // stored counts.
        if (dataLoaded)
        {
            PlayerPrefs.SetInt("DerpyCounts", GoldCount);
            PlayerPrefs.SetInt("SmartyCounts", GemCount);
        }
    }

    public static int GetGemCount()
    {
        return GemCount;
    }

    public static int GetCoinCount()
    {
        return GoldCount;
    }

    public static void AddCoins(int Ammount)
    {
        if(!dataLoaded)
        {
            LoadSavedData();
        }
        GoldCount+= Ammount;
        SaveData();

        if (CoinCountChanged != null)
        {
            CoinCountChanged(GoldCount);
        }

    }

    public static bool CanUseCoins(int Price)
    {
       // Spending down to exactly zero is allowed: with 10 coins a price of 10 passes and a price
       // of 11 fails.
       return  GoldCount - Price >= 0;
    }

    /// <summary>
    /// Unlike AddCoins, this does not load saved data first, so the price is checked against
    /// whatever count is in memory.
    /// </summary>
    public static bool PurchaseWithCoins(int Price)
    {
        if(CanUseCoins(Price))
        {
            GoldCount -= Price;
            if (CoinCountChanged != null)
            {
                CoinCountChanged(GoldCount);
            }
            SaveData();
            return true;
        }

        return false;
    }

    public static void AddGem(int Ammount)
    {
        if (!dataLoaded)
        {
            LoadSavedData();
        }
        GemCount += Ammount;
        SaveData();

        if (GemCountChanged != null)
        {
            GemCountChanged(GemCount);
        }
    }

    public static bool CanUseGems(int Price)
    {
        return GemCount - Price >= 0;
    }

    public static bool PurchaseWithGems(int Price)
    {
        if (CanUseGems(Price))
        {
            GemCount -=  Price;
            if (GemCountChanged != null)
            {
                GemCountChanged(GemCount);
            }
            SaveData();
            return true;
        }

        return false;
    }

}
