// Stand-in for the VoxelBusters native plugins SDK, written for this project: local notifications. Nothing
// is shown; what the game schedules is kept in NotificationService.Scheduled until it is cancelled, and each
// schedule and cancel is printed to the log.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
    [Flags]
    public enum NotificationType
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4
    }

    public class CrossPlatformNotification
    {
        public string AlertBody { get; set; }

        public DateTime FireDate { get; set; }

        public string SoundName { get; set; }

        public IDictionary UserInfo { get; set; }
    }

    public class NotificationService
    {
        /// <summary>Host-readable: the notifications scheduled and not cancelled, in scheduling order.</summary>
        public static List<CrossPlatformNotification> Scheduled = new List<CrossPlatformNotification>();

        private static int lastID;

        /// <summary>Permission is always granted here.</summary>
        public void RegisterNotificationTypes(NotificationType _notificationTypes)
        {
        }

        /// <summary>Keeps the notification and returns the identifier the plugin gives it.</summary>
        public string ScheduleLocalNotification(CrossPlatformNotification _notification)
        {
            Scheduled.Add(_notification);
            Debug.Log("Notification scheduled at " + _notification.FireDate.ToString("yyyy-MM-dd HH:mm:ss") + ": " + _notification.AlertBody);
            lastID++;
            return lastID.ToString();
        }

        public void CancelAllLocalNotification()
        {
            Debug.Log("Notifications cancelled: " + Scheduled.Count);
            Scheduled.Clear();
        }
    }
}
