using System;

namespace EvdeRen.Droid
{
    // One type per Google Play error a purchase can end with, so that each is reported apart.
    public class BillingBuyProductBillingUnavailableException : Exception
    {
    }

    public class BillingBuyProductItemUnavailableException : Exception
    {
    }

    public class BillingBuyProductDeveloperErrorException : Exception
    {
    }

    public class BillingBuyProductErrorException : Exception
    {
    }

    public class BillingBuyProductItemAlreadyOwnedException : Exception
    {
    }
}
