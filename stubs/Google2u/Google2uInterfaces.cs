// Stand-in for the Google2u runtime's interfaces (the Unity package that generates the table
// classes in src/Google2u). Only the members those generated classes implement are declared.
namespace Google2u
{
    /// <summary>One generated table row: its cells as strings, by column name or position.</summary>
    public interface IGoogle2uRow
    {
        string GetStringData(string colID);
        string GetStringDataByIndex(int index);
        int Length { get; }
        string this[int i] { get; }
    }

    /// <summary>One generated table: a row looked up by its row name.</summary>
    public interface IGoogle2uDB
    {
        IGoogle2uRow GetGenRow(string in_RowString);
    }
}
