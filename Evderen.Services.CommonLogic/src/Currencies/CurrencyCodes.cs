/*
 * Defines ISO-style currency codes as string constants and a case-insensitive table that maps
 * free-text currency tokens to those codes. The table is built once in the static constructor.
 * Codes for the Belarusian ruble are resolved at that moment by comparing the local clock with a
 * fixed cutover date.
 */
using System;
using System.Collections.Generic;

namespace Evderen.Services.CommonLogic.Currencies
{
	/// <summary>
	/// The constants are the canonical values that alias lookups return.
	/// </summary>
	public static class CurrencyCodes
	{
		public const string EUR = "EUR";
		public const string USD = "USD";
		public const string CNY = "CNY";
		public const string RUB = "RUB";

		public const string AED = "AED";
		public const string ARS = "ARS";
		public const string AUD = "AUD";
		public const string AZN = "AZN";
		public const string BDT = "BDT";
		public const string BGN = "BGN";
		public const string BHD = "BHD";
		public const string BMD = "BMD";
		public const string BRL = "BRL";
		public const string BYR = "BYR";
		public const string BYN = "BYN";
		public const string CAD = "CAD";
		public const string CHF = "CHF";
		public const string CLP = "CLP";
		public const string COP = "COP";
		public const string CRC = "CRC";
		public const string CZK = "CZK";
		public const string DOP = "DOP";
		public const string DKK = "DKK";
		public const string EGP = "EGP";
		public const string GBP = "GBP";
		public const string GEL = "GEL";
		public const string GTQ = "GTQ";
		public const string HKD = "HKD";
		public const string HRK = "HRK";
		public const string HUF = "HUF";
		public const string IDR = "IDR";
		public const string ILS = "ILS";
		public const string INR = "INR";
		public const string JMD = "JMD";
		public const string JPY = "JPY";
		public const string KRW = "KRW";
		public const string KWD = "KWD";
		public const string KZT = "KZT";
		public const string LTL = "LTL";
		public const string LVL = "LVL";
		public const string MDL = "MDL";
		public const string MXN = "MXN";
		public const string MYR = "MYR";
		public const string NOK = "NOK";
		public const string NPR = "NPR";
		public const string NZD = "NZD";
		public const string PEN = "PEN";
		public const string PHP = "PHP";
		public const string PLN = "PLN";
		public const string PYG = "PYG";
		public const string RON = "RON";
		public const string RSD = "RSD";
		public const string SAR = "SAR";
		public const string SEK = "SEK";
		public const string SGD = "SGD";
		public const string THB = "THB";
		public const string TRY = "TRY";
		public const string TWD = "TWD";
		public const string UAH = "UAH";
		public const string VEF = "VEF";
		public const string VND = "VND";
		public const string ZAR = "ZAR";

		/// <summary>
		/// Not every constant has a key in CurrencyAliases; LKR and CVE, for example, are not found
		/// by lookup.
		/// </summary>
		public const string AMD = "AMD";
		public const string KGS = "KGS";
		public const string TMT = "TMT";
		public const string TJS = "TJS";
		public const string UZS = "UZS";
		public const string UYU = "UYU";
		public const string LYD = "LYD";
		public const string NIO = "NIO";
		public const string XCD = "XCD";
		public const string MOP = "MOP";
		public const string PKR = "PKR";
		public const string LBP = "LBP";
		public const string NGN = "NGN";
		public const string QAR = "QAR";
		public const string BOB = "BOB";
		public const string JOD = "JOD";
		public const string PRB = "PRB";
		public const string ALL = "ALL";
		public const string IRR = "IRR";
		public const string HNL = "HNL";
		public const string KES = "KES";
		public const string MVR = "MVR";
		public const string DZD = "DZD";
		public const string LAK = "LAK";
		public const string GHS = "GHS";
		public const string TZS = "TZS";
		public const string MAD = "MAD";
		public const string MMK = "MMK";
		public const string LKR = "LKR";
		public const string CVE = "CVE";
		public const string AOA = "AOA";
		public const string UGX = "UGX";
		public const string SCR = "SCR";
		public const string AWG = "AWG";
		public const string MKD = "MKD";
		public const string TND = "TND";

		/// <summary>
		/// Keys are matched with StringComparer.OrdinalIgnoreCase, so "usd" also matches "USD".
		/// Values are always one of the constants in this class.
		/// </summary>
		public static Dictionary<string, string> CurrencyAliases;

		public static string ResolveByrOrByn()
		{
			// This reads DateTime.Now, the local clock, so the result depends on when and where it
			// is called.
			return DateTime.Now >= new DateTime(2016, 7, 1) ? BYN : BYR;
		}

		/// <summary>
		/// Runs once, before the first use of the type. The three aliases that call ResolveByrOrByn
		/// keep whichever code was current then, until the process restarts.
		/// </summary>
		static CurrencyCodes()
		{
			// Keys are not trimmed or normalised, so "р ", with its trailing space, is a separate
			// key from "р". Adding a key that equals an existing one under case-insensitive
			// comparison makes Add throw, which fails type initialisation.
			CurrencyAliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "rur", RUB },
				{ "rub", RUB },
				{ "руб", RUB },
				{ "рубль", RUB },
				{ "рублей", RUB },
				{ "рубли", RUB },
				{ "р.", RUB },
				{ "р ", RUB },
				{ "р", RUB },
				{ "р,", RUB },

				{ "usd", USD },

				{ "eur", EUR },

				{ "krw", KRW },

				{ "uah", UAH },
				{ "грн.", UAH },
				{ "гр.", UAH },
				{ "грв.", UAH },
				{ "грвн.", UAH },

				{ "kzt", KZT },

				{ "byr", ResolveByrOrByn() },
				{ "byb", ResolveByrOrByn() },
				{ "br.", ResolveByrOrByn() }, 
				{ BYN, BYN },

				{ CNY, CNY },
				{ AED, AED },
				{ ARS, ARS },
				{ AUD, AUD },
				{ AZN, AZN },
				{ BDT, BDT },
				{ BGN, BGN },
				{ BHD, BHD },
				{ BMD, BMD },
				{ BRL, BRL },
				{ CAD, CAD },
				{ CHF, CHF },
				{ CLP, CLP },
				{ COP, COP },
				{ CRC, CRC },
				{ CZK, CZK },
				{ DOP, DOP },
				{ DKK, DKK },
				{ EGP, EGP },
				{ GBP, GBP },
				{ GEL, GEL },
				{ GTQ, GTQ },
				{ HKD, HKD },
				{ HRK, HRK },
				{ HUF, HUF },
				{ IDR, IDR },
				{ ILS, ILS },
				{ INR, INR },
				{ JMD, JMD },
				{ JPY, JPY },
				{ KWD, KWD },
				{ LTL, LTL },
				{ LVL, LVL },
				{ MDL, MDL },
				{ MXN, MXN },
				{ MYR, MYR },
				{ NOK, NOK },
				{ NPR, NPR },
				{ NZD, NZD },
				{ PEN, PEN },
				{ PHP, PHP },
				{ PLN, PLN },
				{ PYG, PYG },
				{ RON, RON },
				{ RSD, RSD },
				{ SAR, SAR },
				{ SEK, SEK },
				{ SGD, SGD },
				{ THB, THB },
				{ TRY, TRY },
				{ TWD, TWD },
				{ VEF, VEF },
				{ VND, VND },
				{ ZAR, ZAR },
				{ AMD, AMD },
				{ KGS, KGS },
				{ TMT, TMT },
				{ TJS, TJS },
				{ UZS, UZS },
				{ UYU, UYU },
				{ LYD, LYD },
				{ NIO, NIO },
				{ XCD, XCD },
				{ MOP, MOP },
				{ PKR, PKR },
				{ LBP, LBP },
				{ NGN, NGN },
				{ QAR, QAR },
				{ BOB, BOB },
				{ JOD, JOD },
				{ PRB, PRB },
				{ ALL, ALL },
				{ IRR, IRR },
				{ HNL, HNL },
				{ KES, KES },
				{ MVR, MVR },
				{ DZD, DZD },
				{ LAK, LAK },
				{ GHS, GHS },
				{ TZS, TZS },
				{ MAD, MAD },
				{ MMK, MMK },
				{ AOA, AOA },
				{ UGX, UGX },
				{ SCR, SCR },
				{ TND, TND },
					{ "TD", TND},
				{ AWG, AWG },
				{ MKD, MKD }
			};
		}
	}
}
