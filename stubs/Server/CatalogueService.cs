// Stands for the backend's reference calls: currency rates, remote settings, banks by SMS sender, their SMS patterns, feed cards.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Proto;

namespace EvdeRen.Backend
{
    public class CatalogueService
    {
        private readonly Catalogue catalogue;

        public CatalogueService(Catalogue catalogue)
        {
            this.catalogue = catalogue;
        }

        private long AsOfTicks
        {
            get { return catalogue.AsOf.ToUniversalTime().Ticks; }
        }

        /// <summary>
        /// The request names no currency: every rate of the table.
        /// </summary>
        public CurrencyResult GetRates()
        {
            return CurrencyResult.CreateBuilder().SetResult(Result.OK)
                .AddRangeCurrencies(catalogue.Rates.Select(r => CurrencyProto.CreateBuilder().SetCurrencyId(r.Key).SetValue(r.Value).BuildPartial()))
                .BuildPartial();
        }

        public GetRemoteConfigResponse GetRemoteConfigUpdates(GetRemoteConfigRequest request)
        {
            GetRemoteConfigResponse.Builder response = GetRemoteConfigResponse.CreateBuilder().SetResult(Result.OK)
                .SetTimestamp(DateTime.UtcNow.Ticks);
            if (request.Timestamp < AsOfTicks)
            {
                response.AddRangeSettings(catalogue.RemoteSettings.Select(s => RemoteConfigProto.CreateBuilder().SetName(s.Key)
                    .SetValue(s.Value.ToString(Formatting.None)).BuildPartial()));
            }

            return response.BuildPartial();
        }

        /// <summary>
        /// The bank that sends SMS from that number, with the number as asked; an unknown number gets an empty bank.
        /// </summary>
        public GetBankResponse GetBank(GetBankRequest request)
        {
            CatalogueBank bank = catalogue.Banks.FirstOrDefault(b => b.PhoneNumbers.Contains(request.PhoneNumber, StringComparer.OrdinalIgnoreCase));
            return GetBankResponse.CreateBuilder().SetResult(bank == null ? Result.Error : Result.OK)
                .SetBank(Proto.Bank.CreateBuilder().SetId(bank == null ? "" : bank.Id).SetName(bank == null ? "" : bank.Name)
                    .SetPhoneNumber(request.PhoneNumber).SetTimestamp(AsOfTicks).BuildPartial())
                .BuildPartial();
        }

        public SelectPatternsResponse SelectPatterns(SelectPatternsRequest request)
        {
            CatalogueBank bank = catalogue.Banks.FirstOrDefault(b => b.Id == request.BankId);
            IEnumerable<CataloguePattern> patterns = bank == null ? Enumerable.Empty<CataloguePattern>() : bank.Patterns;
            return SelectPatternsResponse.CreateBuilder().SetResult(Result.OK).SetBankId(request.BankId)
                .AddRangePatterns(patterns.Select(p => SmsPatternProto.CreateBuilder().SetId(p.Id).SetPattern(p.Pattern)
                    .SetBankId(bank.Id).SetPurpose(p.Purpose).SetTimestamp(AsOfTicks).SetDeleted(false).BuildPartial()))
                .BuildPartial();
        }

        /// <summary>
        /// The cards of the asked language (English when it has none), when they changed after the client's timestamp.
        /// </summary>
        public CardsResult GetCards(CardsRequest request)
        {
            CardsResult.Builder result = CardsResult.CreateBuilder().SetResult(Result.OK).SetServerTimeStamp(DateTime.UtcNow.Ticks);
            if (request.LastServerTimestamp >= AsOfTicks)
            {
                return result.BuildPartial();
            }

            List<CatalogueCard> cards = catalogue.Cards.Where(c => c.Language == request.Language).ToList();
            if (cards.Count == 0)
            {
                cards = catalogue.Cards.Where(c => c.Language == "en").ToList();
            }

            return result.AddRangeCards(cards.Select(c => CardProto.CreateBuilder().SetUId(c.UId).SetType(c.Type)
                .SetSubject(c.Subject).SetTitle(c.Title).SetDescription(c.Description).SetActionTitle(c.ActionTitle)
                .SetActionLink(c.ActionLink).SetPriority(c.Priority).SetCardPlatform(c.CardPlatform).SetIsDeleted(c.IsDeleted)
                .BuildPartial())).BuildPartial();
        }

        public PriceResult GetPrices()
        {
            return PriceResult.CreateBuilder().SetUnlimitedPrice(catalogue.Prices.Unlimited).SetMonthPrice(catalogue.Prices.Month)
                .SetSixMonthPrice(catalogue.Prices.SixMonth).BuildPartial();
        }
    }
}
