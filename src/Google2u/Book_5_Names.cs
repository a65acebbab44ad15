using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Item names of book 5 in six languages, in the row order of Book_5 (the ID is the
	/// position). Names are placeholders.
	/// </summary>
	public sealed class Book_5_Names : IGoogle2uDB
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
		public List<Book_5_NamesRow> Rows = new List<Book_5_NamesRow> { };
		private Book_5_Names()
		{
			// Identifier, then the name in EN, ESP, PT, CN_Simplificado, CN_Tradicional and RUS.
			Rows.Add(new Book_5_NamesRow("a1", "Item 5-1", "Objeto 5-1", "Item 5-1", "物品 5-1", "物品 5-1", "Предмет 5-1"));
			Rows.Add(new Book_5_NamesRow("a2", "Item 5-2", "Objeto 5-2", "Item 5-2", "物品 5-2", "物品 5-2", "Предмет 5-2"));
			Rows.Add(new Book_5_NamesRow("a3", "Item 5-3", "Objeto 5-3", "Item 5-3", "物品 5-3", "物品 5-3", "Предмет 5-3"));
			Rows.Add(new Book_5_NamesRow("b1", "Item 5-4", "Objeto 5-4", "Item 5-4", "物品 5-4", "物品 5-4", "Предмет 5-4"));
			Rows.Add(new Book_5_NamesRow("b2", "Item 5-5", "Objeto 5-5", "Item 5-5", "物品 5-5", "物品 5-5", "Предмет 5-5"));
			Rows.Add(new Book_5_NamesRow("b3", "Item 5-6", "Objeto 5-6", "Item 5-6", "物品 5-6", "物品 5-6", "Предмет 5-6"));
		}
		public static Book_5_Names Instance
		{
			get
			{
				return NestedBook_5_Names.instance;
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

		public Book_5_NamesRow GetRow(rowIds in_RowID)
		{
			Book_5_NamesRow result = null;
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

		public Book_5_NamesRow GetRow(string in_RowString)
		{
			Book_5_NamesRow result = null;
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

		class NestedBook_5_Names
		{
			static NestedBook_5_Names()
			{
			} //this avoid beforefieldinit
			internal static readonly Book_5_Names instance = new Book_5_Names();
		}
	}
}
