// Stands for what the backend collects: SMS sent for pattern feedback, newsletter subscriptions, alternative-payment mails.
using System;
using System.Linq;
using System.Net.Mail;
using Proto;

namespace EvdeRen.Backend
{
    public class Submissions
    {
        private readonly State state;
        private readonly Catalogue catalogue;

        public Submissions(State state, Catalogue catalogue)
        {
            this.state = state;
            this.catalogue = catalogue;
        }

        public ServerSmsResult SendSmsToServer(ServerSmsRequest request)
        {
            foreach (ServerSms sms in request.ItemsList)
            {
                state.Sms.Add(new KeptSms
                {
                    Uid = sms.Uid, BankUid = sms.BankUid, Message = sms.Message, CategoryUid = sms.CategoryUid, Status = sms.Status,
                    Amount = sms.Amount, Currency = sms.Currency, Type = sms.Type, ChosenCategoryUid = sms.ChosenCategoryUid,
                    Merchant = sms.Merchant, Received = DateTime.UtcNow
                });
            }

            state.Save();
            return ServerSmsResult.CreateBuilder().AddRangeSavedSmsUid(request.ItemsList.Select(s => s.Uid)).BuildPartial();
        }

        /// <summary>
        /// Adds the e-mail, once, to the newsletter list with its language.
        /// </summary>
        public SubscribeResult Subscribe(SubscribeRequest request)
        {
            if (!IsEmail(request.Email))
            {
                return Reply(Result.Error, request.Email);
            }

            state.Subscribers[State.Normalize(request.Email)] = request.Language;
            state.Save();
            return Reply(Result.OK, request.Email);
        }

        public SubscribeResult SendAlternativePaymentInstruction(SubscribeRequest request)
        {
            if (!IsEmail(request.Email))
            {
                return Reply(Result.Error, request.Email);
            }

            state.Send(State.Normalize(request.Email), "How to pay for premium", catalogue.PaymentInstruction);
            state.Save();
            return Reply(Result.OK, request.Email);
        }

        private static bool IsEmail(string text)
        {
            MailAddress address;
            return MailAddress.TryCreate(text.Trim(), out address) && address.Address == text.Trim();
        }

        private static SubscribeResult Reply(Result result, string email)
        {
            return SubscribeResult.CreateBuilder().SetResult(result).SetEmail(email).BuildPartial();
        }
    }
}
