using System;
using System.Globalization;

namespace EvdeRen.Purchases
{
    public static class ProductIdExtensions
    {
        // The product's id in Google Play.
        public static string GetName(this ProductId productId)
        {
            return productId.ToString();
        }

        // The product's id in a purchase confirmation sent to the server.
        public static string GetId(this ProductId productId)
        {
            return ((int)productId).ToString(CultureInfo.InvariantCulture);
        }

        // The product a Google Play product id names.
        public static ProductId ConvertToProductId(this string name)
        {
            return (ProductId)Enum.Parse(typeof(ProductId), name);
        }
    }
}
