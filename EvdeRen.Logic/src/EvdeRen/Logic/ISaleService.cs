/*
 * Reports whether to show a sale and its notification, and the sale's date.
 */
using System;

namespace EvdeRen.Logic
{
    public interface ISaleService
    {
        bool NeedShowSale { get; }
        bool ShowSaleNotification { get; }
        DateTime DateForSale { get; }
    }
}
