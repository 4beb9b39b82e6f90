/*
 * Lists retention notification times and restores the settings to their defaults.
 */
using System;
using System.Collections.Generic;

namespace EvdeRen.Logic
{
    public interface INotificationServiceSettings
    {
        IEnumerable<DateTime> RetentionNotifiactionTimes { get; }
        void ToDefault();
    }
}
