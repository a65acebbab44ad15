/*
 * Turns one row of text cells into typed fields: the constructor parses Level and ID as integers,
 * splits Recipe into a list of integers and trims every text column. Cells that fail to parse are
 * logged to the Unity console and keep a default of 0 instead of throwing. The fields can then be
 * read back as strings, either by position through the indexer or by column name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;
namespace Google2u{
	[Serializable]
	public class Book_1Row: IGoogle2uRow{
		public int _Level;
		public int _ID;
		public List<int> _Recipe;
		public string _Name_Result;
		public string _EN;
		public string _ESP;
		public string _PT;
		public string _CN_Simplificado;
		public string _CN_Tradicional;
		public string _RUS;
		/// <summary>
		/// Parsing uses the invariant culture, so the result does not change with the machine's
		/// locale.
		/// </summary>
		public Book_1Row(string __conf,string __Level,string __ID,string __Recipe,string __Name_Result,string __EN,string __ESP,string __PT,string __CN_Simplificado,string __CN_Tradicional,string __RUS){
			_Recipe = new List<int>();
			int out_int_Level;
			if(int.TryParse(__Level, NumberStyles.Any, CultureInfo.InvariantCulture, out out_int_Level)){
				_Level = out_int_Level;
			}else{
				// On failure _Level keeps its default value of 0.
				Debug.LogError("Failed To Convert _Level string: " + __Level + " to int");
			}
			int out_int_ID;
			if(int.TryParse(__ID, NumberStyles.Any, CultureInfo.InvariantCulture, out out_int_ID)){
				_ID = out_int_ID;
			}else{
				Debug.LogError("Failed To Convert _ID string: " + __ID + " to int");
			}
			int out_int_Recipe;
			// Empty entries are dropped, but bad ones are kept as 0 so later positions stay in
			// place. For example, "3, 5,,x" gives 3, 5, 0 after one error is logged, because
			// NumberStyles.Any accepts the leading space.
			string[] arr_Recipe = __Recipe.Split(",".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for(int i=0;i<arr_Recipe.Length;i++){
				if(int.TryParse(arr_Recipe[i], NumberStyles.Any, CultureInfo.InvariantCulture, out out_int_Recipe)){
					_Recipe.Add(out_int_Recipe);
				}else{
					_Recipe.Add(0);
					Debug.LogError("Failed To Convert _Recipe string: " + arr_Recipe[i] + " to int");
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
		/// <summary>
		/// Must match the count of cases 0 to 9 in GetStringDataByIndex.
		/// </summary>
		public int Length
		{
			get
			{
				return 10; 
			}
		}
		public string this[int i] 
		{
			get { return GetStringDataByIndex(i); }
		}
		/// <summary>
		/// Index order follows the constructor's column order. An index outside 0 to 9 returns an
		/// empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string str = string.Empty;
			switch(index)
			{
				case 0:
					str = _Level.ToString();
					break;
				case 1:
					str = _ID.ToString();
					break;
				case 2:
					// Rejoins the list with commas, so the list 3, 5, 0 reads back as "3,5,0".
					str = string.Join(",", _Recipe);
					break;
				case 3:
					str = _Name_Result.ToString();
					break;
				case 4:
					str = _EN.ToString();
					break;
				case 5:
					str = _ESP.ToString();
					break;
				case 6:
					str = _PT.ToString();
					break;
				case 7:
					str = _CN_Simplificado.ToString();
					break;
				case 8:
					str = _CN_Tradicional.ToString();
					break;
				case 9:
					str = _RUS.ToString();
					break;
			}
			return str;
		}
		/// <summary>
		/// Names are matched case-sensitively, and an unknown name returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string str = string.Empty;
			switch(colID)
			{
				case "Level":
					str = _Level.ToString();
					break;
				case "ID":
					str = _ID.ToString();
					break;
				case "Recipe":
					str = string.Join(",", _Recipe);
					break;
				case "Name_Result":
					str = _Name_Result.ToString();
					break;
				case "EN":
					str = _EN.ToString();
					break;
				case "ESP":
					str = _ESP.ToString();
					break;
				case "PT":
					str = _PT.ToString();
					break;
				case "CN_Simplificado":
					str = _CN_Simplificado.ToString();
					break;
				case "CN_Tradicional":
					str = _CN_Tradicional.ToString();
					break;
				case "RUS":
					str = _RUS.ToString();
					break;
			}
			return str;
		}
		public override string ToString ()
		{
			string str = string.Empty;
			str +="{Level : " + _Level.ToString() + "} ";
			str +="{ID : " + _ID.ToString() + "} ";
			str +="{Recipe : " + string.Join(",", _Recipe) + "} ";
			str +="{Name_Result : " + _Name_Result.ToString() + "} ";
			str +="{EN : " + _EN.ToString() + "} ";
			str +="{ESP : " + _ESP.ToString() + "} ";
			str +="{PT : " + _PT.ToString() + "} ";
			str +="{CN_Simplificado : " + _CN_Simplificado.ToString() + "} ";
			str +="{CN_Tradicional : " + _CN_Tradicional.ToString() + "} ";
			str +="{RUS : " + _RUS.ToString() + "} ";
			return str;
		}
	}
}
