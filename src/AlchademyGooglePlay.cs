using UnityEngine;

/// <summary>
/// Google Play achievements: completing a book reports that book's achievement at 100%.
/// bookAchievements holds one achievement id per book, indexed by Books.
/// </summary>
public class AlchademyGooglePlay : MonoBehaviour
{
    public static AlchademyGooglePlay instance;

    public string[] bookAchievements =
    {
        "achievement_book_1",
        "achievement_book_2",
        "achievement_book_3",
        "achievement_book_4",
        "achievement_book_5",
        "achievement_book_6"
    };

    private void Awake()
    {
        instance = this;
    }

    public void UnlockBookAchievement(Books book)
    {
        string achievementID = bookAchievements[(int)book];
        Social.ReportProgress(achievementID, 100.0, (bool success) =>
        {
            Debug.Log(this + "-UnlockBookAchievement " + achievementID + ": " + success);
        });
    }
}
