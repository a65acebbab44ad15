using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Item names of book 4 in six languages, in the row order of Book_4 (the ID is the
	/// position). Names are placeholders.
	/// </summary>
	public sealed class Book_4_Names : IGoogle2uDB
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
		public List<Book_4_NamesRow> Rows = new List<Book_4_NamesRow> { };
		private Book_4_Names()
		{
			// Identifier, then the name in EN, ESP, PT, CN_Simplificado, CN_Tradicional and RUS.
			Rows.Add(new Book_4_NamesRow("a1", "Item 4-1", "Objeto 4-1", "Item 4-1", "物品 4-1", "物品 4-1", "Предмет 4-1"));
			Rows.Add(new Book_4_NamesRow("a2", "Item 4-2", "Objeto 4-2", "Item 4-2", "物品 4-2", "物品 4-2", "Предмет 4-2"));
			Rows.Add(new Book_4_NamesRow("a3", "Item 4-3", "Objeto 4-3", "Item 4-3", "物品 4-3", "物品 4-3", "Предмет 4-3"));
			Rows.Add(new Book_4_NamesRow("b1", "Item 4-4", "Objeto 4-4", "Item 4-4", "物品 4-4", "物品 4-4", "Предмет 4-4"));
			Rows.Add(new Book_4_NamesRow("b2", "Item 4-5", "Objeto 4-5", "Item 4-5", "物品 4-5", "物品 4-5", "Предмет 4-5"));
			Rows.Add(new Book_4_NamesRow("b3", "Item 4-6", "Objeto 4-6", "Item 4-6", "物品 4-6", "物品 4-6", "Предмет 4-6"));
		}
		public static Book_4_Names Instance
		{
			get
			{
				return NestedBook_4_Names.instance;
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

		public Book_4_NamesRow GetRow(rowIds in_RowID)
		{
			Book_4_NamesRow result = null;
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

		public Book_4_NamesRow GetRow(string in_RowString)
		{
			Book_4_NamesRow result = null;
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

		class NestedBook_4_Names
		{
			static NestedBook_4_Names()
			{
			} //this avoid beforefieldinit
			internal static readonly Book_4_Names instance = new Book_4_Names();
		}
	}
}
