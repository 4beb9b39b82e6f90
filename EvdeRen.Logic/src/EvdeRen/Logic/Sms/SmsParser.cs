/*
 * Turns an incoming SMS into a stored SmsMetaInfo when it comes from a known bank and matches one
 * of that bank's linkings. ParseSmsMessage finds the bank by sender number, picks the first
 * linking whose Number pattern is found in the body, lets the factory build the meta info, and
 * saves it only when an amount and a currency were extracted. A failed lookup returns an empty
 * SmsMetaInfo rather than null.
 */
using System.Linq;
namespace EvdeRen.Logic.Sms
{
	using System;

	using EvdeRen.Data;
	using EvdeRen.Data.Sms;
	using EvdeRen.Logic.Sms.Factory;

	public class SmsParser : ISmsParser
    {
	    private const string Tag = "SmsParser";
	    private readonly ILinkingService _linkingService;
	    private readonly ISmsService _smsService;
	    private readonly ISettingsService _settingsService;
	    private readonly IBankService _bankService;
        private readonly IRegexParser _regexParser;
		private readonly ISmsMetaInfoFactory smsMetaInfoFactory;

		public SmsParser(
			ILinkingService linkingService, 
			ISmsService smsService, 
			ISettingsService settingsService,
			IBankService bankService, 
			IRegexParser regexParser,
			ISmsMetaInfoFactory smsMetaInfoFactory)
	    {
			this.smsMetaInfoFactory = smsMetaInfoFactory;
		    _linkingService = linkingService;
		    _smsService = smsService;
		    _settingsService = settingsService;
		    _bankService = bankService;
            _regexParser = regexParser;
	    }

        public SmsMetaInfo ParseSmsMessage(SmsMessageHolder sms)
        {
			var result = new SmsMetaInfo();

            var foundBank = _bankService.FindByPhoneNumber(sms.PhoneNumber);

            //sometimes the phone number is saved without dashes. lets try to strip them and see if works.
            if (foundBank == null)
            {
                // When the number as given finds no bank, a second lookup uses it with every dash
                // removed, so 123-45 is tried as 12345.
                var smsPhoneWithPrefix = sms.PhoneNumber.Replace("-", string.Empty);
                foundBank = _bankService.FindByPhoneNumber(smsPhoneWithPrefix);
                if (foundBank == null)
                {
                    return result;
                }
            }

            var linkingsForBank = _linkingService.SelectByBank(foundBank.Uid);
		    if (linkingsForBank == null)
		    {
				return result;
		    }

		    // Linkings are tried in the order SelectByBank returns them, and the first one that
		    // matches wins.
		    var linking = linkingsForBank.FirstOrDefault(l => CheckSmsForLinking(sms, l));
            if (linking == null)
            {
				return result;
            }

            string body = sms.Body;
			result = smsMetaInfoFactory.Create(body, linking);

            // Whether or not it was saved, the factory's result is what the caller gets back.
            SaveIfParsed(result);
			
            return result;
        }

	    private void SaveIfParsed(SmsMetaInfo smsMetaInfo)
	    {
		    // A zero Amount or an empty Currency counts as not parsed, so nothing is stored.
		    if (smsMetaInfo.Amount != default(decimal) && !string.IsNullOrEmpty(smsMetaInfo.Currency))
		    {
                // Marks the record as recognized but not yet sent, stores it, and sets the flag
                // for the SMS transaction list.
                smsMetaInfo.Status = SmsParsingStatus.RecognizedNotSentToServer;
			    _smsService.Add(smsMetaInfo);
                _settingsService.NeedShowSmsTransactionsList = true;
		    }
	    }

	    private bool CheckSmsForLinking(SmsMessageHolder sms, Linking linking)
	    {
		    // A linking matches when its Number, passed to ParseWithPatternEscape as the pattern,
		    // is found in the body.
		    var number = _regexParser.ParseWithPatternEscape(sms.Body, linking.Number, false);

		    if (number.Success)
		    {
				return true;
		    }

		    return false;
	    }
    }

    public class SmsMessageHolder
    {
        public SmsMessageHolder() { }

        public string PhoneNumber { get; set; }

        public string Body { get; set; }

        public bool IsEmpty
        {
            get
            {
                // True when either the sender or the body is null or empty.
                return String.IsNullOrEmpty(PhoneNumber) || String.IsNullOrEmpty(Body);
            }
        }
    }

    public class CurrencyContainer
    {
        public CurrencyContainer() { }

        public int Index { get; set; }
        public string Currency { get; set; }
    }
}
