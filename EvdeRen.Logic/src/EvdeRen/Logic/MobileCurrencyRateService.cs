/*
 * Keeps a table of currency rates keyed by currency code, along with a localized display name for
 * each supported code. The constructor builds the name map and takes the rates from
 * ICurrencyValuesStorage. It then overlays any rate saved in settings for a known code, and only
 * after that subscribes to the server client's completion event. UpdateCurrenciesRates sends an
 * asynchronous request, and the reply arrives in OnCurrencyUpdated. That handler merges positive
 * rates into the same dictionary, writes every rate to settings and asks the budget controller to
 * recalculate. GetRates and CurrencyRates hand out that one shared dictionary, so readers see
 * merged values as soon as they are written.
 */
using Evderen.Services.CommonLogic.Currencies;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using Google.ProtocolBuffers;
using Services.CommonLogic.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Text = EvdeRen.Data.Text;
using C = Evderen.Services.CommonLogic.Currencies.CurrencyCodes;

namespace EvdeRen.Logic
{
    public class MobileCurrencyRateService : CurrencyRateService, IMobileCurrencyRateService
    {
        private readonly Proto.CurrencyServiceClient currencyServerClient;
        private readonly IDateTimeService dateTimeService;
        private readonly ILogger logger;
        private readonly ISettingsService settingsService;

        /// <summary>
        /// Code-to-display-name map. ReinitCurrencies replaces it as a whole and never edits it in
        /// place, so a reference obtained from Names earlier keeps the old titles.
        /// </summary>
        private IReadOnlyDictionary<string, string> names;

        public MobileCurrencyRateService(
            ICurrencyValuesStorage currencyValuesStorage,
            IDateTimeService dateTimeService,
            ISettingsService settingsService,
            ILogger logger)
            : base(currencyValuesStorage)
        {
            // Runs first because LoadCurrencyRates iterates names. It uses none of the injected
            // fields, so it can run before they are assigned.
            ReinitCurrencies();

            this.settingsService = settingsService;
            this.logger = logger;
            this.dateTimeService = dateTimeService;
            currencyServerClient = new Proto.CurrencyServiceClient();

            // Rates from storage form the base. LoadCurrencyRates then writes into this same
            // dictionary, so a rate saved in settings replaces the stored one for the same code.
            CurrencyRates = currencyValuesStorage.SelectRates();

            LoadCurrencyRates();

            // Server replies reach OnCurrencyUpdated only through this handler. The constructor
            // itself never sends a request.
            currencyServerClient.GetCompleted += OnCurrencyUpdated;
        }

        /// <summary>
        /// The public setter lets callers swap the whole dictionary. GetRates, LoadCurrencyRates,
        /// OnCurrencyUpdated and SaveCurrencyRates all act on whatever instance is set at that
        /// moment.
        /// </summary>
        public Dictionary<string, decimal> CurrencyRates { get; set; }

        public IReadOnlyDictionary<string, string> Names
        {
            get { return names; }
        }

        public override Dictionary<string, decimal> GetRates()
        {
            return CurrencyRates;
        }

        /// <summary>
        /// Returns at once, and OnCurrencyUpdated handles the response later. The request carries
        /// the current tick count from dateTimeService. BuildPartial builds the message without
        /// checking that required fields are set.
        /// </summary>
        public void UpdateCurrenciesRates()
        {
            Proto.CurrencyRequest.Builder request = Proto.CurrencyRequest.CreateBuilder();
            request.SetTimeStamp(dateTimeService.Ticks);
            currencyServerClient.GetAsync(request.BuildPartial());
        }

        /// <summary>
        /// Merge step for a server reply. Replies that ResponseValidator rejects are dropped
        /// without any logging. A duplicate CurrencyId makes ToDictionary throw before anything is
        /// merged. Any exception from the conversion, the saving or the budget update is logged
        /// with the raw response and not rethrown, and rates already written stay in memory.
        /// </summary>
        private void OnCurrencyUpdated(object sender, Proto.GetCompletedEventArgs e)
        {
            if (ResponseValidator.IsValid(e))
            {
                try
                {
                    Dictionary<string, decimal> savedValues =
                        e.Response.CurrenciesList.ToDictionary(c => c.CurrencyId,
                            c => (decimal)c.Value);

                    foreach (KeyValuePair<string, decimal> savedValue in savedValues)
                    {
                        // Only positive rates overwrite, so a zero or negative value keeps the
                        // previous rate. For example, a reply of USD 90 and EUR 0 sets USD to 90
                        // and leaves EUR as it was. Codes absent from the reply are untouched, and
                        // codes not yet present are added.
                        if (savedValue.Value > 0)
                        {
                            CurrencyRates[savedValue.Key] = savedValue.Value;
                        }
                    }
                    // Saves all rates, not only the ones just received, and then has the budget
                    // recalculate with them.
                    SaveCurrencyRates();
                    IoCContainer.Container.Resolve<IBudgetController>().UpdateBudget();
                }
                catch (Exception exception)
                {
                    logger.Report(exception, string.Format("CurrencyService::OnCurrencyUpdated + \r\n + {0}", e.Response));
                }
            }
        }

        /// <summary>
        /// Only codes present in names are looked up in settings. A stored rate for any other code
        /// stays as storage supplied it.
        /// </summary>
        private void LoadCurrencyRates()
        {
            foreach (var currencyName in names)
            {
                decimal rate;
                if (settingsService.TryGetCurrency(currencyName.Key, out rate))
                {
                    CurrencyRates[currencyName.Key] = rate;
                }
            }
        }

        /// <summary>
        /// Writes every entry of CurrencyRates to settings, including codes that are not listed in
        /// names.
        /// </summary>
        private void SaveCurrencyRates()
        {
            foreach (var rate in CurrencyRates)
            {
                settingsService.SaveCurrency(rate.Key, rate.Value);
            }
        }

        /// <summary>
        /// Each title is read from Text.Current when this runs, so calling it again picks up
        /// whatever texts are current then. Keys must be distinct, because the collection
        /// initializer calls Add, which throws ArgumentException on a repeated key.
        /// </summary>
        public void ReinitCurrencies()
        {
            names = new Dictionary<string, string>
            {
                {"RUB", Text.Current.RUB},
                {"USD", Text.Current.USD},
                {"EUR", Text.Current.EUR},

                {"AED", Text.Current.AED},
                {"ALL", Text.Current.ALL},
                {"AOA", Text.Current.AOA},
                {"AMD", Text.Current.AMD},
                {"ARS", Text.Current.ARS},
                {"AUD", Text.Current.AUD},
                {"AWG", Text.Current.AWG},
                {"AZN", Text.Current.AZN},
                {"BDT", Text.Current.BDT},
                {"BGN", Text.Current.BGN},
                {"BHD", Text.Current.BHD},
                {"BMD", Text.Current.BMD},
                {"BOB", Text.Current.BOB},
                {"BRL", Text.Current.BRL},
                {C.ResolveByrOrByn(), Text.Current.BYR},
                {"CAD", Text.Current.CAD},
                {"CHF", Text.Current.CHF},
                {"CLP", Text.Current.CLP},
                {"CNY", Text.Current.CNY},
                {"COP", Text.Current.COP},
                {"CRC", Text.Current.CRC},
                {"CZK", Text.Current.CZK},
                {"CVE", Text.Current.CVE},
                {"DZD", Text.Current.DZD},
                {"DOP", Text.Current.DOP},
                {"DKK", Text.Current.DKK},

                {"EGP", Text.Current.EGP},

                {"GBP", Text.Current.GBP},
                {"GHS", Text.Current.GHS},
                {"GEL", Text.Current.GEL},
                {"GTQ", Text.Current.GTQ},

                {"HKD", Text.Current.HKD},
                {"HRK", Text.Current.HRK},
                {"HUF", Text.Current.HUF},
                {"HNL", Text.Current.HNL},

                {"IDR", Text.Current.IDR},
                {"ILS", Text.Current.ILS},
                {"INR", Text.Current.INR},
                {"IRR", Text.Current.IRR},

                {"JMD", Text.Current.JMD},
                {"JOD", Text.Current.JOD},

                {"JPY", Text.Current.JPY},

                {"KRW", Text.Current.KRW},
                {"KES", Text.Current.KES},
                {"KWD", Text.Current.KWD},
                {"KGS", Text.Current.KGS},
                {"KZT", Text.Current.KZT},

                {"LTL", Text.Current.LTL},
                {"LKR", Text.Current.LKR},
                {"LVL", Text.Current.LVL},
                {"LBP", Text.Current.LBP},
                {"LAK", Text.Current.LAK},
                {"LYD", Text.Current.LYD},

                {"MDL", Text.Current.MDL},
                {"MXN", Text.Current.MXN},
                {"MYR", Text.Current.MYR},
                {"MOP", Text.Current.MOP},
                {"MAD", Text.Current.MAD},
                {"MMK", Text.Current.MMK},
                {"MKD", Text.Current.MKD},
                {"MVR", Text.Current.MVR},

                {"NOK", Text.Current.NOK},
                {"NIO", Text.Current.NIO},
                {"NGN", Text.Current.NGN},
                {"NPR", Text.Current.NPR},
                {"NZD", Text.Current.NZD},

                {"PEN", Text.Current.PEN},
                {"PHP", Text.Current.PHP},
                {"PLN", Text.Current.PLN},
                {"PYG", Text.Current.PYG},
                {"PKR", Text.Current.PKR},
                {"PRB", Text.Current.PRB},
                {"RON", Text.Current.RON},
                {"RSD", Text.Current.RSD},

                {"SAR", Text.Current.SAR},
                {"SEK", Text.Current.SEK},
                {"SCR", Text.Current.SCR},
                {"SGD", Text.Current.SGD},

                {"THB", Text.Current.THB},
                {"TRY", Text.Current.TRY},
                {"TWD", Text.Current.TWD},
                {"TMT", Text.Current.TMT},
                {"TJS", Text.Current.TJS},
                {"TZS", Text.Current.TZS},

                {"UAH", Text.Current.UAH},
                {"VEF", Text.Current.VEF},
                {"VND", Text.Current.VND},
                {"UZS", Text.Current.UZS},
                {"UYU", Text.Current.UYU},
                {"UGX", Text.Current.UGX},

                {"QAR", Text.Current.QAR},

                {"XCD", Text.Current.XCD},

                {"ZAR", Text.Current.ZAR},
                {"TND", Text.Current.TND},
            };
        }
    }
}
