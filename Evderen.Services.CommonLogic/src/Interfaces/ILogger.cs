/*
 * Single error-logging hook, which the services here call from their catch blocks.
 */
using System;

namespace Evderen.Services.CommonLogic.Interfaces
{
    public interface ILogger
    {
        void Error(string message, Exception exception);
    }
}
