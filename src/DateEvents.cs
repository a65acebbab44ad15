using System.Collections.Generic;
using UnityEngine;
//A Class that handles the Reading and Writting of Time Events

public static class DateEvents
{
    public static Dictionary<string, System.DateTime> dates = null;
    public static bool DataLoaded;

    public static string DateToString(System.DateTime iDate)
    {
        // Written in the invariant culture, so a saved date reads the same whatever the device's
        // language or region.
        return iDate.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static System.DateTime StringToDate(string iDate)
    {
        return System.DateTime.Parse(iDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal);
    }

    /// <summary>
    /// Updates the Time Event referenced to a key
    /// Then calls the writte time event method
    /// </summary>
    public static void UpdateDatePair(string Key, System.DateTime date)
    {
        if(dates == null)
        {
            // Loads lazily so an update never replaces dates already saved.
            LoadDateData();
        }
        if (!dates.ContainsKey(Key))
        {
            dates.Add(Key, date);
        }
        else
        {
            dates[Key] = date;
        }
        SaveDates();
    }

    /// <summary>
    /// Adds a Date to the time events
    /// </summary>
    static void AddDatePair(string Key, string dateString)
    {
        if (!dates.ContainsKey(Key))
        {
            dates.Add(Key, StringToDate(dateString));
        }
    }


    /// <summary>
    /// Gets a specific date from a record of times event referenced by string
    /// </summary>
    public static System.DateTime GetDate(string Key)
    {
        // GetDate checks the DataLoaded flag while UpdateDatePair checks dates for null; both lead
        // to one load.
        if (!DataLoaded)
        {
            LoadDateData();
        }
        if (dates.ContainsKey(Key))
        {
            return dates[Key];
        }
        else
        {
            // A missing key gives DateTime.MinValue, so callers see "never happened" instead of an
            // exception.
            return System.DateTime.MinValue;
        }
    }

    /// <summary>
    /// Saves the entire record of Dates in the Playerprefs
    /// </summary>
    static void SaveDates()
    {
        int count = 0;
        foreach (KeyValuePair<string, System.DateTime> item in dates)
        {
            // Stores an index list SavedTime_Key_0..n-1 naming the keys, with each date stored
            // under its own key.
            PlayerPrefs.SetString("SavedTime_Key_" + count, item.Key);
            PlayerPrefs.SetString(item.Key, DateToString(item.Value));
            count++;
        }

        // Checks index count+1, so a leftover entry at index count is not cleared here.
        if (PlayerPrefs.HasKey("SavedTime_Key_" + (count + 1)))
        {
            PlayerPrefs.DeleteKey(PlayerPrefs.GetString("SavedTime_Key_" + (count + 1)));
            PlayerPrefs.DeleteKey("SavedTime_Key_" + (count + 1));
           
        }
    }

    /// <summary>
    /// Reads Data from the Playerprefs
    /// </summary>
    public static void LoadDateData()
    {
        bool DataEnded = false;
        int index = 0;
        dates = new Dictionary<string, System.DateTime>();
        // Reads indices from 0 until the first missing one; a gap hides every later entry.
        while (!DataEnded)
        {
            if (PlayerPrefs.HasKey("SavedTime_Key_" + index))
            {
                if (PlayerPrefs.HasKey(PlayerPrefs.GetString("SavedTime_Key_" + index)))
                {
                    AddDatePair(PlayerPrefs.GetString("SavedTime_Key_" + index), PlayerPrefs.GetString(PlayerPrefs.GetString("SavedTime_Key_" + index)));
                }
            }
            else
            {
                break;
            }
            index++;
        }

        DataLoaded = true;
    }
}
