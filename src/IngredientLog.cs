/*
 * Keeps a five-slot history of recent ingredient combinations for each book in PlayerPrefs, with
 * the newest entry at slot 0. Each slot is stored as four integer keys, built from the slot
 * prefix, the book and a field suffix, plus a date kept through DateEvents under the slot-and-book
 * prefix. UpdateLog moves every filled slot down one position and writes the new entry into slot
 * 0, so the oldest entry drops off the end. A slot counts as filled only when its stored date is
 * not DateTime.MinValue.
 */
using UnityEngine;

public static class IngredientLog  {

    /// <summary>
    /// One prefix per slot; the length of this array sets how many entries the history holds.
    /// </summary>
    static string[] logKeys = { "LOGEVENT_ONE_", "LOGEVENT_TWO_", "LOGEVENT_THREE_", "LOGEVENT_FOUR_", "LOGEVENT_FIVE_" };

    static string resultKey = "_RESULT";
    static string recipeKeyOne = "_RECIPE_1";
    static string recipeKeyTwo = "_RECIPE_2";
    static string typeKey = "_DISCOVERTYPE";

    public struct LogData
    {
        public int result;
        public int recipeIDOne;
        public int recipeIDTwo;
        public eDiscoverType type;
        public System.DateTime date;
    }

    public static void UpdateLog(int resultID, int newRecipeID_One, int newRecipeID_Two, eDiscoverType newIType, System.DateTime newDiscoverDate, Books originBook)
    {
        // Walks from the last slot upward so each slot is copied further down before it is
        // overwritten; with five keys, slot 3 goes to 4 before slot 2 overwrites 3, and slot 0 is
        // copied to 1 last.
        for (int i = logKeys.Length - 1; i > 0; i--)
        {
            if(hasLogData(i -1, originBook))
            {
                WriteLog(i, GetLogData(i - 1, originBook), originBook);
            }        
        }

        WriteLog(0, GetNewLogData(0, resultID, newRecipeID_One, newRecipeID_Two, newIType, newDiscoverDate), originBook);
    }

    static void WriteLog(int index, LogData iData, Books originBook )
    {
        // A MinValue date marks an empty entry, so such data is not written at all, and that
        // includes a new entry passed with that date.
        if(iData.date != System.DateTime.MinValue)
        {
            PlayerPrefs.SetInt(logKeys[index] + originBook + resultKey, iData.result);
            PlayerPrefs.SetInt(logKeys[index] + originBook + recipeKeyOne, iData.recipeIDOne);
            PlayerPrefs.SetInt(logKeys[index] + originBook + recipeKeyTwo, iData.recipeIDTwo);
            PlayerPrefs.SetInt(logKeys[index] + originBook + typeKey, (int)iData.type);

            DateEvents.UpdateDatePair(logKeys[index] + originBook, iData.date);
        }       
    }

    public static bool hasLogData(int index, Books originBook)
    {
        return DateEvents.GetDate(logKeys[index] + originBook) != System.DateTime.MinValue;
    }


    static LogData GetNewLogData(int index, int resultID, int recipeID_One, int recipeID_Two, eDiscoverType iType, System.DateTime discoverDate)
    {
        LogData newLogData = new LogData();

        newLogData.result = resultID;
        newLogData.recipeIDOne = recipeID_One;
        newLogData.recipeIDTwo = recipeID_Two;
        newLogData.type = iType;
        newLogData.date = discoverDate;
        
        return newLogData;
    }

    public static LogData GetLogData(int index, Books originBook)
	{
        LogData newLogData = new LogData();
    
        newLogData.result = PlayerPrefs.GetInt(logKeys[index] + originBook + resultKey);
        newLogData.recipeIDOne = PlayerPrefs.GetInt(logKeys[index] + originBook + recipeKeyOne);
        newLogData.recipeIDTwo = PlayerPrefs.GetInt(logKeys[index] + originBook + recipeKeyTwo);
        newLogData.type = (eDiscoverType)PlayerPrefs.GetInt(logKeys[index] + originBook + typeKey);
        newLogData.date =  DateEvents.GetDate(logKeys[index] + originBook);

        return newLogData;
    }
}
