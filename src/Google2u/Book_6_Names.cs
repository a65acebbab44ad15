using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Item names of book 6 in six languages, in the row order of Book_6 (the ID is the
	/// position). Names are placeholders.
	/// </summary>
	public sealed class Book_6_Names : IGoogle2uDB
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
		public List<Book_6_NamesRow> Rows = new List<Book_6_NamesRow> { };
		private Book_6_Names()
		{
			// Identifier, then the name in EN, ESP, PT, CN_Simplificado, CN_Tradicional and RUS.
			Rows.Add(new Book_6_NamesRow("a1", "Item 6-1", "Objeto 6-1", "Item 6-1", "物品 6-1", "物品 6-1", "Предмет 6-1"));
			Rows.Add(new Book_6_NamesRow("a2", "Item 6-2", "Objeto 6-2", "Item 6-2", "物品 6-2", "物品 6-2", "Предмет 6-2"));
			Rows.Add(new Book_6_NamesRow("a3", "Item 6-3", "Objeto 6-3", "Item 6-3", "物品 6-3", "物品 6-3", "Предмет 6-3"));
			Rows.Add(new Book_6_NamesRow("b1", "Item 6-4", "Objeto 6-4", "Item 6-4", "物品 6-4", "物品 6-4", "Предмет 6-4"));
			Rows.Add(new Book_6_NamesRow("b2", "Item 6-5", "Objeto 6-5", "Item 6-5", "物品 6-5", "物品 6-5", "Предмет 6-5"));
			Rows.Add(new Book_6_NamesRow("b3", "Item 6-6", "Objeto 6-6", "Item 6-6", "物品 6-6", "物品 6-6", "Предмет 6-6"));
		}
		public static Book_6_Names Instance
		{
			get
			{
				return NestedBook_6_Names.instance;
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

		public Book_6_NamesRow GetRow(rowIds in_RowID)
		{
			Book_6_NamesRow result = null;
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

		public Book_6_NamesRow GetRow(string in_RowString)
		{
			Book_6_NamesRow result = null;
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

		class NestedBook_6_Names
		{
			static NestedBook_6_Names()
			{
			} //this avoid beforefieldinit
			internal static readonly Book_6_Names instance = new Book_6_Names();
		}
	}
}
