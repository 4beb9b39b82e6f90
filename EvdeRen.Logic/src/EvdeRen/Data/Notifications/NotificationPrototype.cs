/*
 * A notification ready for scheduling: its text, action label, fire time, priority and type, plus
 * free string pairs in UserInfo.
 */
using System;
using System.Collections.Generic;

namespace EvdeRen.Data.Notifications
{
    // A local notification to be scheduled.
    public class NotificationPrototype
    {
        public NotificationPrototype()
        {
            // Starts empty, so keys such as UserInfoKeys.TypeInfoKey can be added without a null
            // check.
            UserInfo = new Dictionary<string, string>();
        }

        public string AlertBody { get; set; }

        public string AlertAction { get; set; }

        public DateTime FireDate { get; set; }

        public int Priority { get; set; }

        public NotificationTypesEnum TypeInfo { get; set; }

        public IDictionary<string, string> UserInfo { get; set; }
    }
}
