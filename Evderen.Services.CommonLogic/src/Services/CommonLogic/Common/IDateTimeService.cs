/*
 * Exposes the current local and UTC time and their tick counts behind an interface.
 */
using Services.CommonLogic.Common;
using System;

namespace Services.CommonLogic.Common
{
    public interface IDateTimeService
    {
        DateTime Now { get; }
        DateTime UtcNow { get; }
        Int64 Ticks { get; }
        Int64 UtcTicks { get; }
    }
}
