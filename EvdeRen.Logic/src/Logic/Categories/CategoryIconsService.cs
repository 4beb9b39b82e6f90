/*
 * Maps category names to icon names by parsing "key=value" lines from the given text followed by
 * the additional categories text. Every built-in icon name not already present as a key is then
 * added, mapped to itself. Init must run before any lookup, because _icons stays null until then.
 * Lookups return an empty string for unknown names, and the list methods return sorted, distinct
 * values or keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvdeRen.Data;

namespace Logic.Categories
{
    public class CategoryIconsService : ICategoryIconsService
    {
        /// <summary>
        /// Null until Init runs; each Init call replaces the whole map.
        /// </summary>
        Dictionary<string, string> _icons;

        readonly string[] GeneralIcons =
        {
            "Bank", "Bars", "Beauty", "Bonus", "Books", "Business", "Car", "Card", "Cash", "Credit",
            "Debt", "Eating", "Emoney", "Entertainment", "Gifts", "Groceries", "Hitech", "Hobbies",
            "House", "Household", "Insurance", "Internet", "Investments", "Kids", "Medical", "Miscellaneous",
            "Pets", "Property", "Salary", "Savings", "Sport", "Transport", "Travelling", "Wardrobe"
        };

        readonly string[] AdditionalIcons =
        {
            "Airplane", "At", "BandAid", "BarChart", "BeerGlass", "Bicycle", "Book", "Camera", "Cards", "City",
            "Coffee", "Controller", "Dice", "Display", "DramaMasks", "Dumbells", "Flower", "ForkAndKnife", "Fuel",
            "Globe", "GradHat", "Grapes", "Guitar", "Hammer", "IPhone", "IPod", "Man", "Newspaper", "Note",
            "PaintRoller", "Phone", "PictureFrame", "PieChart", "Plant", "Poison", "Ramen", "RecordPlayer", "Reminder",
            "ShoppingBag", "ShoppingCart", "Spiderweb", "TShirt", "TV", "WineGlass", "Woman", "Wrench"
        };

        public void Init(string baseDescription)
        {
            // Parsed entries are loaded first, so the ContainsKey check below keeps a mapping from
            // the text over the built-in identity entry.
            _icons = FillDictioinary(baseDescription);
            var additionalIcons = new List<string>();
            additionalIcons.AddRange(GeneralIcons);
            additionalIcons.AddRange(AdditionalIcons);
            foreach (var icon in additionalIcons)
            {
                if (!_icons.ContainsKey(icon))
                {
                    _icons.Add(icon, icon);
                }
            }
        }

        public bool IsGeneralIcon(String icon)
        {
            return GeneralIcons.Contains(icon);
        }

        public IEnumerable<string> GetIcons()
        {
            // Several names can map to the same icon, so the values are made distinct before
            // sorting.
            return _icons.Values.Distinct().OrderBy(t => t).ToList();
        }

        public IEnumerable<string> GetIconNames()
        {
            return _icons.Keys.Distinct().OrderBy(t => t).ToList();
        }

        public string TryGetIconNameForCategory(Category category)
        {
            // The lookup uses the category's Name as an exact key with the default case-sensitive
            // comparer.
            return _icons.ContainsKey(category.Name) ? _icons[category.Name] : String.Empty;
        }

        public string TryGetIconByName(string iconName)
        {
            return _icons.ContainsKey(iconName) ? _icons[iconName] : String.Empty;
        }

        private string GetIconDescription(string baseDescription)
        {
            var builder = new StringBuilder();
            builder.AppendLine(baseDescription);
            builder.AppendLine(Text.Current.AdditionalCategories);
            return builder.ToString();
        }

        private Dictionary<string, string> FillDictioinary(string baseDescription)
        {
            var description = GetIconDescription(baseDescription);
            // RemoveEmptyEntries drops blank lines; for example, "Food=Groceries\r\nRent=House"
            // gives Food→Groceries and Rent→House.
            string[] delimeters = { "\n", "\r\n", "\n\r", Environment.NewLine };
            var lines = description.Split(delimeters, StringSplitOptions.RemoveEmptyEntries);
            var result = new Dictionary<string, string>();
            foreach (var line in lines)
            {
                // A line without "=" makes IndexOf return -1, and Substring then throws; text
                // after the first "=" is the value, and a repeated key keeps the later line.
                var indexOfBorder = line.IndexOf("=");
                var key = line.Substring(0, indexOfBorder);
                var value = line.Substring(indexOfBorder + 1);
                result[key] = value;
            }

            return result;
        }
    }
}
