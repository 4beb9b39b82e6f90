using System;

namespace EvdeRen.Data.Common
{
    // The app's error reporting; it also serves the common logic, whose logger only has Error.
    public interface ILogger : Evderen.Services.CommonLogic.Interfaces.ILogger
    {
        void Report(Exception exception, string info = "");
    }
}
