using UnityEngine;

/// <summary>
/// The notifications setting. It is saved in PlayerPrefs and on by default; PotManager schedules no
/// reminders while it is off. SwitchNotifications is the settings button; checkMark shows the setting.
/// </summary>
public class NotificationsManager : MonoBehaviour
{
    private const string NotificationsKey = "NOTIFICATIONS_ENABLED";

    public GameObject checkMark;

    public static bool notificationsEnabled
    {
        get
        {
            return PlayerPrefs.GetInt(NotificationsKey, 1) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(NotificationsKey, value ? 1 : 0);
        }
    }

    private void OnEnable()
    {
        checkMark.SetActive(notificationsEnabled);
    }

    public void SwitchNotifications()
    {
        notificationsEnabled = !notificationsEnabled;
        checkMark.SetActive(notificationsEnabled);
    }
}
