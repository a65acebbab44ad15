using System;
using System.Collections.Generic;
using VoxelBusters.NativePlugins;

/// <summary>
/// Schedules and cancels the game's local notifications through the native plugins. The game's own
/// notification id is kept in the notification's user info under "id".
/// </summary>
public static class NotificationMngr
{
    public static void CreateNotification(DateTime date, string message, int id, string sound)
    {
        CrossPlatformNotification notification = new CrossPlatformNotification();
        notification.AlertBody = message;
        notification.FireDate = date;
        notification.SoundName = sound;
        notification.UserInfo = new Dictionary<string, string> { { "id", id.ToString() } };

        NPBinding.NotificationService.ScheduleLocalNotification(notification);
    }

    public static void CancelNotifications()
    {
        NPBinding.NotificationService.CancelAllLocalNotification();
    }
}
