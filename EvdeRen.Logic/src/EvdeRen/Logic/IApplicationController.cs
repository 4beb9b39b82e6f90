/*
 * App lifecycle contract: start and restore calls, passcode checks and budget visibility, with
 * events that report their outcomes.
 */
using System;

namespace EvdeRen.Logic
{
    public interface IApplicationController
    {
        event Action AppStartCompleted;
        event Action BudgetVisibilityChanged;
        event Action LastOpenDateInFuture;
        event Action ShowPasscodeRequest;
        void AppStart();
        void AppRestore();
        bool CheckPasscode(string passcode);
        void AbortPasscode();
        void ChangeBudgetVisibility(bool isVisible);
    }
}
