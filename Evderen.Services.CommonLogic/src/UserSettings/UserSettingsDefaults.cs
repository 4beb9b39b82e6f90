/*
 * Supplies a fixed default PeriodStartsAt as a static read-only midnight DateTime.
 */
using System;

namespace Evderen.Services.CommonLogic.UserSettings
{
    public class UserSettingsDefaults
    {
        public static readonly DateTime PeriodStartsAt = new DateTime(2010, 10, 1, 0, 0, 0);
    }
}
