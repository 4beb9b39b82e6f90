/*
 * Starts a CSV export as a Task, optionally limited to a date interval and categories, with
 * progress and completion events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Common;

namespace EvdeRen.Logic
{
    public interface IExportService
    {
        event Action<string> ExportToCSVCompleted;
        event Action<string> ShowProgress;
        event Action HideProgress;
        Task GetCSVExportAsync(DateInterval? dateInterval = null, IList<Category> categories = null);
    }
}
