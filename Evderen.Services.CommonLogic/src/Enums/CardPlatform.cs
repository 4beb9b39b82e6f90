/*
 * Flag values that combine, so 3 means both platforms.
 */
using System;

namespace Evderen.Services.CommonLogic.Enums
{
    [Flags]
    public enum CardPlatform
    {
        Ios = 1,
        Android = 2,
    }
}
