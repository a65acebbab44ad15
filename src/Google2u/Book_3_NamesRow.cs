/*
 * Holds one item name in six languages, trimmed when the row is built. The same six strings are
 * read by position through GetStringDataByIndex and the indexer, by column name through
 * GetStringData, and all together through ToString.
 */
using System;

namespace Google2u
{
    [System.Serializable]
    public class Book_3_NamesRow:IGoogle2uRow
    {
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
        /// Each localized name is trimmed. A null argument throws here.
        /// </summary>
        public Book_3_NamesRow(string __conf, string __EN, string __ESP, string __PT, string __CN_Simplificado, string __CN_Tradicional, string __RUS)
        {
           // Only leading and trailing whitespace is removed, so " Item 3-1 " is stored as "Item
           // 3-1".
           _EN = __EN.Trim();
           _ESP = __ESP.Trim();
           _PT = __PT.Trim();
           _CN_Simplificado = __CN_Simplificado.Trim();
           _CN_Tradicional = __CN_Tradicional.Trim();
           _RUS = __RUS.Trim();
        }
        #region Properties
        /// <summary>
        /// Six matches the cases 0 through 5 in GetStringDataByIndex.
        /// </summary>
        public int Length{ get{ return 6; } }
        public string this[int i]{ get{return GetStringDataByIndex(i); } }
        #endregion
        #region methods

        /// <summary>
        /// The order is EN, ESP, PT, CN_Simplificado, CN_Tradicional, RUS, so index 1 of row a1 in
        /// Book_3_Names is "Objeto 3-1". An index outside 0 to 5 returns the empty string rather
        /// than throwing.
        /// </summary>
        public string GetStringDataByIndex(int index)
        {
            string str = string.Empty;
            switch (index)
            {
                case 0:str = _EN.ToString();break; 
                case 1:str = _ESP.ToString();break; 
                case 2:str = _PT.ToString();break; 
                case 3:str = _CN_Simplificado.ToString();break; 
                case 4:str = _CN_Tradicional.ToString();break; 
                case 5:str = _RUS.ToString();break; 

                default: break;
            }
            return str;
        }
        /// <summary>
        /// Column names match exactly and case-sensitively, and any unknown name returns the empty
        /// string.
        /// </summary>
        public string GetStringData(string colID)
        {
            string str = string.Empty;
            switch (colID)
            {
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
        /// Produces "{EN : ...} {ESP : ...} " and so on in index order, so the result ends with a
        /// trailing space.
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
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
