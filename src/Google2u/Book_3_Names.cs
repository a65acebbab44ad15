using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Item names of book 3 in six languages, in the row order of Book_3 (the ID is the
	/// position). Names are placeholders.
	/// </summary>
	public sealed class Book_3_Names : IGoogle2uDB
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
		public List<Book_3_NamesRow> Rows = new List<Book_3_NamesRow> { };
		private Book_3_Names()
		{
			// Identifier, then the name in EN, ESP, PT, CN_Simplificado, CN_Tradicional and RUS.
			Rows.Add(new Book_3_NamesRow("a1", "Item 3-1", "Objeto 3-1", "Item 3-1", "物品 3-1", "物品 3-1", "Предмет 3-1"));
			Rows.Add(new Book_3_NamesRow("a2", "Item 3-2", "Objeto 3-2", "Item 3-2", "物品 3-2", "物品 3-2", "Предмет 3-2"));
			Rows.Add(new Book_3_NamesRow("a3", "Item 3-3", "Objeto 3-3", "Item 3-3", "物品 3-3", "物品 3-3", "Предмет 3-3"));
			Rows.Add(new Book_3_NamesRow("b1", "Item 3-4", "Objeto 3-4", "Item 3-4", "物品 3-4", "物品 3-4", "Предмет 3-4"));
			Rows.Add(new Book_3_NamesRow("b2", "Item 3-5", "Objeto 3-5", "Item 3-5", "物品 3-5", "物品 3-5", "Предмет 3-5"));
			Rows.Add(new Book_3_NamesRow("b3", "Item 3-6", "Objeto 3-6", "Item 3-6", "物品 3-6", "物品 3-6", "Предмет 3-6"));
		}
		public static Book_3_Names Instance
		{
			get
			{
				return NestedBook_3_Names.instance;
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

		public Book_3_NamesRow GetRow(rowIds in_RowID)
		{
			Book_3_NamesRow result = null;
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

		public Book_3_NamesRow GetRow(string in_RowString)
		{
			Book_3_NamesRow result = null;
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

		class NestedBook_3_Names
		{
			static NestedBook_3_Names()
			{
			} //this avoid beforefieldinit
			internal static readonly Book_3_Names instance = new Book_3_Names();
		}
	}
}
