/*
 * Sends exceptions to Raygun in the background, attaching the info text under an Info key with no
 * tags, and echoes the message to the console. The same class serves both logger interfaces, and
 * Error forwards to Report with the message as info.
 */
using Evderen.Services.CommonLogic.Interfaces;
using EvdeRen.Data.Common;
using Mindscape.Raygun4Net;
using System;
using System.Collections.Generic;
using System.Resources;
using Android.Util;

namespace EvdeRen.Common
{
    public class RaygunLogger : Data.Common.ILogger, Evderen.Services.CommonLogic.Interfaces.ILogger
    {
        public void Report(System.Exception exception, string info = "")
        {
            // A null info is sent as an empty string.
            RaygunClient.Current.SendInBackground(
                exception, new List<string>(), new Dictionary<string, string>()
                {
                    {"Info", info ?? string.Empty}
                });

            Console.WriteLine("Exception reported : {0}", exception.Message);
        }

        public void Error(string message, Exception exception)
        {
			Report(exception, message);
        }
    }
}
