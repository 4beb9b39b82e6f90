// Stands for the backend's own reference data: currency rates, prices, remote settings, banks with their SMS patterns, feed cards.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvdeRen.Backend
{
    public class Catalogue
    {
        /// <summary>
        /// When the catalogue last changed: its patterns, settings and cards count as changed then.
        /// </summary>
        public DateTime AsOf;

        /// <summary>
        /// Units of each currency per 1 USD.
        /// </summary>
        public Dictionary<string, double> Rates;

        public Prices Prices;

        public Dictionary<string, JToken> RemoteSettings;

        public List<CatalogueBank> Banks;

        public List<CatalogueCard> Cards;

        public string PaymentInstruction;

        public static Catalogue Load(string path)
        {
            return JsonConvert.DeserializeObject<Catalogue>(File.ReadAllText(path));
        }
    }

    public class Prices
    {
        public double Unlimited;
        public double Month;
        public double SixMonth;
    }

    public class CatalogueBank
    {
        public string Id;
        public string Name;
        public List<string> PhoneNumbers;
        public List<CataloguePattern> Patterns;
    }

    public class CataloguePattern
    {
        public string Id;

        /// <summary>
        /// The app's PatternPurpose: 0 amount (group "amount"), 1 currency (group "currency").
        /// </summary>
        public int Purpose;

        public string Pattern;
    }

    public class CatalogueCard
    {
        public string UId;
        public int Type;
        public string Language;
        public string Subject;
        public string Title;
        public string Description;
        public string ActionTitle;
        public string ActionLink;
        public int Priority;

        /// <summary>
        /// Flags: 1 iOS, 2 Android.
        /// </summary>
        public int CardPlatform;

        public bool IsDeleted;
    }
}
