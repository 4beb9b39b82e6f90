/*
 * Starts a dump as a Task and reports progress and completion through events.
 */
using System;
using System.Threading.Tasks;

namespace EvdeRen.Logic
{
    public interface IDumpService
    {
        event Action<string> ExportToCSVCompleted;
        event Action<string> ShowProgress;
        event Action HideProgress;
        Task GetDumpAsync();
    }
}
