/*
 * Says whether a promo button shows and gives its screen and string.
 */
using System;
using EvdeRen.Premium;

namespace EvdeRen.Logic
{
    public interface IUpsaleManager
    {
        bool IsPromoBtnNeedToBeShown { get; }
        Tuple<PremiumFromScreenEnum, string> GetPromoBtnInfo();
    }
}
