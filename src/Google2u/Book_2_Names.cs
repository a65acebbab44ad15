using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Item names of book 2 in six languages, in the row order of Book_2 (the ID is the
	/// position). Names are placeholders.
	/// </summary>
	public sealed class Book_2_Names : IGoogle2uDB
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
		public List<Book_2_NamesRow> Rows = new List<Book_2_NamesRow> { };
		private Book_2_Names()
		{
			// Identifier, then the name in EN, ESP, PT, CN_Simplificado, CN_Tradicional and RUS.
			Rows.Add(new Book_2_NamesRow("a1", "Item 2-1", "Objeto 2-1", "Item 2-1", "物品 2-1", "物品 2-1", "Предмет 2-1"));
			Rows.Add(new Book_2_NamesRow("a2", "Item 2-2", "Objeto 2-2", "Item 2-2", "物品 2-2", "物品 2-2", "Предмет 2-2"));
			Rows.Add(new Book_2_NamesRow("a3", "Item 2-3", "Objeto 2-3", "Item 2-3", "物品 2-3", "物品 2-3", "Предмет 2-3"));
			Rows.Add(new Book_2_NamesRow("b1", "Item 2-4", "Objeto 2-4", "Item 2-4", "物品 2-4", "物品 2-4", "Предмет 2-4"));
			Rows.Add(new Book_2_NamesRow("b2", "Item 2-5", "Objeto 2-5", "Item 2-5", "物品 2-5", "物品 2-5", "Предмет 2-5"));
			Rows.Add(new Book_2_NamesRow("b3", "Item 2-6", "Objeto 2-6", "Item 2-6", "物品 2-6", "物品 2-6", "Предмет 2-6"));
		}
		public static Book_2_Names Instance
		{
			get
			{
				return NestedBook_2_Names.instance;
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

		public Book_2_NamesRow GetRow(rowIds in_RowID)
		{
			Book_2_NamesRow result = null;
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

		public Book_2_NamesRow GetRow(string in_RowString)
		{
			Book_2_NamesRow result = null;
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

		class NestedBook_2_Names
		{
			static NestedBook_2_Names()
			{
			} //this avoid beforefieldinit
			internal static readonly Book_2_Names instance = new Book_2_Names();
		}
	}
}
