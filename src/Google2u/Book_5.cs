using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Recipe table of book 5: three Level-0 ingredients and the three Level-1 results of their
	/// pairs, built once on first use and shared through Instance. Names and descriptions are
	/// placeholders.
	/// </summary>
	public sealed class Book_5 : IGoogle2uDB
	{
		/// <summary>
		/// Each member's value is the position of its row in Rows (a1 is 0, b1 is 3).
		/// </summary>
		public enum rowIds : int
		{
			a1,
			a2,
			a3,
			b1,
			b2,
			b3,
		}
		public string[] rowNames = {
			"a1",
			"a2",
			"a3",
			"b1",
			"b2",
			"b3",
		};
		public List<Book_5Row> Rows = new List<Book_5Row> { };
		private Book_5()
		{
			// Fields in order are identifier, level, ID (the row's position), the pair of IDs it is
			// mixed from, the name, then the description in English, Spanish, Portuguese, Simplified
			// Chinese, Traditional Chinese and Russian. Level-0 ingredients use "-1,-1".
			Rows.Add(new Book_5Row("a1", "0", "0", "-1,-1", "Item 5-1", "A basic ingredient.", "Un ingrediente básico.", "Um ingrediente básico.", "一种基础原料。", "一種基礎原料。", "Базовый ингредиент."));
			Rows.Add(new Book_5Row("a2", "0", "1", "-1,-1", "Item 5-2", "A basic ingredient.", "Un ingrediente básico.", "Um ingrediente básico.", "一种基础原料。", "一種基礎原料。", "Базовый ингредиент."));
			Rows.Add(new Book_5Row("a3", "0", "2", "-1,-1", "Item 5-3", "A basic ingredient.", "Un ingrediente básico.", "Um ingrediente básico.", "一种基础原料。", "一種基礎原料。", "Базовый ингредиент."));
			// The three Level-1 results, one for each pair of the ingredients above.
			Rows.Add(new Book_5Row("b1", "1", "3", "0,1", "Item 5-4", "Made from Item 5-1 and Item 5-2.", "Hecho con Objeto 5-1 y Objeto 5-2.", "Feito com Item 5-1 e Item 5-2.", "由物品 5-1 和物品 5-2 制成。", "由物品 5-1 和物品 5-2 製成。", "Создаётся из Предмета 5-1 и Предмета 5-2."));
			Rows.Add(new Book_5Row("b2", "1", "4", "0,2", "Item 5-5", "Made from Item 5-1 and Item 5-3.", "Hecho con Objeto 5-1 y Objeto 5-3.", "Feito com Item 5-1 e Item 5-3.", "由物品 5-1 和物品 5-3 制成。", "由物品 5-1 和物品 5-3 製成。", "Создаётся из Предмета 5-1 и Предмета 5-3."));
			Rows.Add(new Book_5Row("b3", "1", "5", "1,2", "Item 5-6", "Made from Item 5-2 and Item 5-3.", "Hecho con Objeto 5-2 y Objeto 5-3.", "Feito com Item 5-2 e Item 5-3.", "由物品 5-2 和物品 5-3 制成。", "由物品 5-2 和物品 5-3 製成。", "Создаётся из Предмета 5-2 и Предмета 5-3."));
		}
		public static Book_5 Instance
		{
			get
			{
				return NestedBook_5.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow val = null;
			try
			{
				val = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return val;
		}

		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow val = null;
			try
			{
				val = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return val;
		}

		public Book_5Row GetRow(rowIds in_RowID)
		{
			Book_5Row result = null;
			try
			{
				result = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return result;
		}

		public Book_5Row GetRow(string in_RowString)
		{
			Book_5Row result = null;
			try
			{
				result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}

		class NestedBook_5
		{
			static NestedBook_5()
			{
			} //this avoid beforefieldinit
			internal static readonly Book_5 instance = new Book_5();
		}
	}
}
