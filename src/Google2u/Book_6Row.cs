/*
 * Holds one row of Book_6's recipe table: a level, an ID, a list of recipe IDs, a result name and
 * that text in six languages. The constructor turns the raw cell strings into typed fields. Where
 * a number will not parse, it logs through Unity and keeps a default. The row is then read back as
 * strings, by column position through the indexer and GetStringDataByIndex or by column name
 * through GetStringData, and both paths format each field the same way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
    [System.Serializable]
    public class Book_6Row:IGoogle2uRow
    {
        /// <summary> Column: Level </summary>
        public int _Level;
        /// <summary> Column: ID </summary>
        public int _ID;
        /// <summary> Column: Recipe </summary>
        public List<int> _Recipe;
        /// <summary> Column: Name_Result </summary>
        public string _Name_Result;
        /// <summary> Column: EN </summary>
        public string _EN;
        /// <summary> Column: ESP </summary>
        public string _ESP;
        /// <summary> Column: PT </summary>
        public string _PT;
        /// <summary> Column: CN_Simplificado </summary>
        public string _CN_Simplificado;
        /// <summary> Column: CN_Tradicional </summary>
        public string _CN_Tradicional;
        /// <summary> Column: RUS </summary>
        public string _RUS;
        /// <summary>
        /// Cells are parsed in column order. A failed number parse never throws; it logs and leaves
        /// a default, so one bad cell does not stop Book_6 from building. A null recipe or text
        /// cell does throw.
        /// </summary>
        public Book_6Row(string __conf, string __Level, string __ID, string __Recipe, string __Name_Result, string __EN, string __ESP, string __PT, string __CN_Simplificado, string __CN_Tradicional, string __RUS)
        {
           _Recipe =  new List<int>();
           int tryint;
           // NumberStyles.Any with the invariant culture accepts surrounding spaces, a sign and a
           // comma group separator, so " 1 " gives 1. On failure _Level keeps its default of 0,
           // the same as a Level-0 ingredient.
           if (int.TryParse(__Level, NumberStyles.Any, CultureInfo.InvariantCulture, out tryint))
           {
               _Level = tryint;
           }
           else
           {
               UnityEngine.Debug.LogError("Failed To Convert _Level string: " + __Level + " to int");
           }
           // Book_6 passes each row's position here, e.g. "3" for b1. An unparseable ID is logged
           // and _ID stays 0, which reads the same as row a1.
           if (int.TryParse(__ID, NumberStyles.Any, CultureInfo.InvariantCulture, out tryint))
           {
               _ID = tryint;
           }
           else
           {
               UnityEngine.Debug.LogError("Failed To Convert _ID string: " + __ID + " to int");
           }
           
           // The split on commas happens before parsing, so the group separator never reaches
           // TryParse. RemoveEmptyEntries drops blanks: "0,1" gives two entries, and "-1,-1"
           // becomes [-1, -1] because a leading sign is allowed.
           string[] __Recipe_Array = __Recipe.Split(",".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
           for(int i = 0;i<__Recipe_Array.Length;++i)
           {
               if(int.TryParse(__Recipe_Array[i], NumberStyles.Any, CultureInfo.InvariantCulture, out tryint))
               {
                   _Recipe.Add(tryint);
               }
               else
               {
                   // A bad entry still takes a slot as 0, which points at ID 0, so "x,1" yields
                   // [0, 1] with one log line.
                   _Recipe.Add(0);
                   UnityEngine.Debug.LogError("Failed To Convert _Recipe string: " + __Recipe_Array[i] + " to int");
               }
           }
           _Name_Result = __Name_Result.Trim();
           _EN = __EN.Trim();
           _ESP = __ESP.Trim();
           _PT = __PT.Trim();
           _CN_Simplificado = __CN_Simplificado.Trim();
           _CN_Tradicional = __CN_Tradicional.Trim();
           _RUS = __RUS.Trim();
        }
        #region Properties
        /// <summary>
        /// Ten, matching the indices 0 to 9 that GetStringDataByIndex answers.
        /// </summary>
        public int Length{ get{ return 10; } }
        public string this[int i]{ get{return GetStringDataByIndex(i); } }
        #endregion
        #region methods

        /// <summary>
        /// Index order follows the constructor's column order. Any index outside 0 to 9 returns an
        /// empty string without logging.
        /// </summary>
        public string GetStringDataByIndex(int index)
        {
            string str = string.Empty;
            switch (index)
            {
                case 0:str = _Level.ToString();break; 
                case 1:str = _ID.ToString();break; 
                // Joins with bare commas, so row b2's recipe comes back as "0,2".
                case 2:str = string.Join(",", _Recipe);break; 
                case 3:str = _Name_Result.ToString();break; 
                case 4:str = _EN.ToString();break; 
                case 5:str = _ESP.ToString();break; 
                case 6:str = _PT.ToString();break; 
                case 7:str = _CN_Simplificado.ToString();break; 
                case 8:str = _CN_Tradicional.ToString();break; 
                case 9:str = _RUS.ToString();break; 

                default: break;
            }
            return str;
        }
        /// <summary>
        /// Names match case-sensitively and without the leading underscore. An unknown name returns
        /// an empty string, the same as an empty cell.
        /// </summary>
        public string GetStringData(string colID)
        {
            string str = string.Empty;
            switch (colID)
            {
                case "Level":str = _Level.ToString();break;
                case "ID":str = _ID.ToString();break;
                case "Recipe":str = string.Join(",", _Recipe);break;
                case "Name_Result":str = _Name_Result.ToString();break;
                case "EN":str = _EN.ToString();break;
                case "ESP":str = _ESP.ToString();break;
                case "PT":str = _PT.ToString();break;
                case "CN_Simplificado":str = _CN_Simplificado.ToString();break;
                case "CN_Tradicional":str = _CN_Tradicional.ToString();break;
                case "RUS":str = _RUS.ToString();break;

                default: break;
            }
            return str;
        }

        /// <summary>
        /// Writes every column as "{Name : value} " in index order, with a trailing space, e.g.
        /// "{Level : 1} {ID : 3} {Recipe : 0,1} {Name_Result : Item 6-4} ...".
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            str+= "{Level : "+_Level.ToString() +"} ";
            str+= "{ID : "+_ID.ToString() +"} ";
            str+= "{Recipe : "+string.Join(",", _Recipe) +"} ";
            str+= "{Name_Result : "+_Name_Result.ToString() +"} ";
            str+= "{EN : "+_EN.ToString() +"} ";
            str+= "{ESP : "+_ESP.ToString() +"} ";
            str+= "{PT : "+_PT.ToString() +"} ";
            str+= "{CN_Simplificado : "+_CN_Simplificado.ToString() +"} ";
            str+= "{CN_Tradicional : "+_CN_Tradicional.ToString() +"} ";
            str+= "{RUS : "+_RUS.ToString() +"} ";
            return str;
        }
        #endregion

    }
}
