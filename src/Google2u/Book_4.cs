using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Recipe table of book 4: three Level-0 ingredients and the three Level-1 results of their
	/// pairs, built once on first use and shared through Instance. Names and descriptions are
	/// placeholders.
	/// </summary>
	public sealed class Book_4 : IGoogle2uDB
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
		public List<Book_4Row> Rows = new List<Book_4Row> { };
		private Book_4()
		{
			// Fields in order are identifier, level, ID (the row's position), the pair of IDs it is
			// mixed from, the name, then the description in English, Spanish, Portuguese, Simplified
			// Chinese, Traditional Chinese and Russian. Level-0 ingredients use "-1,-1".
			Rows.Add(new Book_4Row("a1", "0", "0", "-1,-1", "Item 4-1", "A basic ingredient.", "Un ingrediente básico.", "Um ingrediente básico.", "一种基础原料。", "一種基礎原料。", "Базовый ингредиент."));
			Rows.Add(new Book_4Row("a2", "0", "1", "-1,-1", "Item 4-2", "A basic ingredient.", "Un ingrediente básico.", "Um ingrediente básico.", "一种基础原料。", "一種基礎原料。", "Базовый ингредиент."));
			Rows.Add(new Book_4Row("a3", "0", "2", "-1,-1", "Item 4-3", "A basic ingredient.", "Un ingrediente básico.", "Um ingrediente básico.", "一种基础原料。", "一種基礎原料。", "Базовый ингредиент."));
			// The three Level-1 results, one for each pair of the ingredients above.
			Rows.Add(new Book_4Row("b1", "1", "3", "0,1", "Item 4-4", "Made from Item 4-1 and Item 4-2.", "Hecho con Objeto 4-1 y Objeto 4-2.", "Feito com Item 4-1 e Item 4-2.", "由物品 4-1 和物品 4-2 制成。", "由物品 4-1 和物品 4-2 製成。", "Создаётся из Предмета 4-1 и Предмета 4-2."));
			Rows.Add(new Book_4Row("b2", "1", "4", "0,2", "Item 4-5", "Made from Item 4-1 and Item 4-3.", "Hecho con Objeto 4-1 y Objeto 4-3.", "Feito com Item 4-1 e Item 4-3.", "由物品 4-1 和物品 4-3 制成。", "由物品 4-1 和物品 4-3 製成。", "Создаётся из Предмета 4-1 и Предмета 4-3."));
			Rows.Add(new Book_4Row("b3", "1", "5", "1,2", "Item 4-6", "Made from Item 4-2 and Item 4-3.", "Hecho con Objeto 4-2 y Objeto 4-3.", "Feito com Item 4-2 e Item 4-3.", "由物品 4-2 和物品 4-3 制成。", "由物品 4-2 和物品 4-3 製成。", "Создаётся из Предмета 4-2 и Предмета 4-3."));
		}
		public static Book_4 Instance
		{
			get
			{
				return NestedBook_4.instance;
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

		public Book_4Row GetRow(rowIds in_RowID)
		{
			Book_4Row result = null;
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

		public Book_4Row GetRow(string in_RowString)
		{
			Book_4Row result = null;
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

		class NestedBook_4
		{
			static NestedBook_4()
			{
			} //this avoid beforefieldinit
			internal static readonly Book_4 instance = new Book_4();
		}
	}
}
