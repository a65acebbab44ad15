/// <summary>
/// The six recipe books; the value indexes ShopBookData, bookButtons and the Google2u Books table.
/// </summary>
public enum Books
{
    Book_1 = 0,
    Book_2 = 1,
    Book_3 = 2,
    Book_4 = 3,
    Book_5 = 4,
    Book_6 = 5,
    // The first book's name in the game texts.
    Abundance = Book_1
}
