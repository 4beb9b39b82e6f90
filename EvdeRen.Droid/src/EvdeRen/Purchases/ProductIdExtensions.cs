using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace EvdeRen.Purchases
{
    public static class ProductIdExtensions
    {
        // The product's id in Google Play: the value's first name.
        public static string GetName(this ProductId productId)
        {
            return typeof(ProductId).GetFields(BindingFlags.Public | BindingFlags.Static).First(field => (ProductId)field.GetValue(null) == productId).Name;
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
