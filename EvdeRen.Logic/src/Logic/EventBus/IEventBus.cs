namespace Logic.EventBus
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// EventBus is used to handle main screen refreshs
    /// </summary>
    public interface IEventBus
    {
        event Action<float> SyncProgressChanged;

        event Action<IEnumerable<string>> CategoriesUpdated;

        event Action SyncRequired;

        void UpdateMainScreen();

        void ProgressChanged(float progress);

        void SyncStateChanged();
    }
}
