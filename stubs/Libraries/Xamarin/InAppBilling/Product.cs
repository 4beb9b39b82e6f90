// Stand-in of Xamarin.InAppBilling's product: an item the store sells, with its price.
namespace Xamarin.InAppBilling
{
    public class Product
    {
        public string ProductId { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Price { get; set; }

        public string Price_Currency_Code { get; set; }
    }
}
