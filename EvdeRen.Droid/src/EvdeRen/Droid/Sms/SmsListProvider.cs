/*
 * Reads the device SMS inbox through the content resolver and groups the messages by sender
 * address, for the screens that pick a bank's messages. SelectSmsGroups queries four columns,
 * hands the cursor to SelectDataFromCursor to build the groups, closes the cursor even if that
 * throws, then sorts each group newest first and records its newest date. SelectSmsForAddress
 * reruns the whole query and picks out one sender's messages. SmsContainer.Create turns each row's
 * date text into a number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Android.Database;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Droid.Sms;
using EvdeRen.Logic.Sms;
using EvdeRen.Logic;
using Java.Lang;
using Java.Net;
using Object = Java.Lang.Object;
using String = System.String;

namespace EvdeRen.Droid.Sms
{
    public static class SmsListProvider
    {
        /// <summary>
        /// Example: inbox rows from "BANK" dated 100 and 300 and one from "X" give two groups.
        /// BANK's list becomes 300, 100, and its LastSmsDate becomes 300.
        /// </summary>
        public static List<SmsGroup> SelectSmsGroups(ContentResolver contentResovler)
        {
            var uriSms = Android.Net.Uri.Parse("content://sms/inbox");

            var cursor = contentResovler.Query(uriSms, new[] { "_id", "address", "body", "date" }, null, null, null);
            List<SmsGroup> smsGroups;
            try
            {
                smsGroups = SelectDataFromCursor(cursor);
            }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }

            // Every group is created holding one message, so reading SmsList[0] after the sort
            // never hits an empty list.
            foreach (var smsGroup in smsGroups)
            {
                smsGroup.SmsList = smsGroup.SmsList.OrderByDescending(arg => arg.Date).ToList();
                smsGroup.LastSmsDate = smsGroup.SmsList[0].Date;
            }

            return smsGroups;
        }

        /// <summary>
        /// Queries the full inbox on each call. When no group's address matches exactly, it returns
        /// a new empty list; otherwise it returns that group's own list, newest first.
        /// </summary>
        public static List<SmsContainer> SelectSmsForAddress(ContentResolver contentResovler, string address)
        {
            var smsGroupList = SelectSmsGroups(contentResovler);
            int idx = smsGroupList.FindIndex(smsGroup => smsGroup.Address == address);

            return idx == -1 ? 
                new List<SmsContainer>() :
                smsGroupList[idx].SmsList;
        }

        /// <summary>
        /// Builds groups in the order their addresses first appear in the cursor. Each row scans
        /// the existing groups one by one for an equal address, using case-sensitive string
        /// equality, under which null addresses also match each other.
        /// </summary>
        private static List<SmsGroup> SelectDataFromCursor(ICursor cursor)
        {
            var messages = new List<SmsGroup>();

            var countOfMessages = cursor.Count;
            var indexAdress = cursor.GetColumnIndex("address");
            var indexBody = cursor.GetColumnIndex("body");
            var indexDate = cursor.GetColumnIndex("date");

            if (cursor.MoveToFirst())
            {
                // Runs Count times and advances the cursor after each row; an empty cursor fails
                // MoveToFirst and yields an empty list.
                for (var i = 0; i < countOfMessages; i++)
                {
                    string address = cursor.GetString(indexAdress);
                    string body = cursor.GetString(indexBody);
                    string date = cursor.GetString(indexDate);
                    var smsContainer = SmsContainer.Create(body, date);
                    var idx = messages.FindIndex(smsGroup => smsGroup.Address == address);

                    if (idx == -1)
                    {
                        var smsGroup = new SmsGroup
                        {
                            Address = address,
                            SmsList = new List<SmsContainer> { smsContainer }
                        };
                        
                        messages.Add(smsGroup);
                    }
                    else
                    {
                        var smsGroup = messages[idx];
                        smsGroup.SmsList.Add(smsContainer);
                    }

                    cursor.MoveToNext();
                }
            }

            return messages;
        }
    }

    /// <summary>
    /// LastSmsDate stays 0 until SelectSmsGroups fills it from the sorted list.
    /// </summary>
    public class SmsGroup
    {
        public string Address { get; set; }
        public long LastSmsDate { get; set; }
        public List<SmsContainer> SmsList { get; set; }
    }

    public class SmsContainer
    {
        public string Body { get; set; }
        public long Date { get; set; }

        /// <summary>
        /// long.Parse throws if the date text is null or not an integer. The number is later read
        /// as epoch milliseconds when shown.
        /// </summary>
        public static SmsContainer Create(string body, string date)
        {
            return new SmsContainer {Body = body, Date = long.Parse(date)};
        }
    }
}
