using System;
using System.IO;
using Android.App;
using EvdeRen.Data;

namespace EvdeRen.Tests.Data
{
    // A fresh phone data folder with the app's database in it, removed afterwards.
    public abstract class DataFolder : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "evderen-data-" + Guid.NewGuid().ToString("N"));

        protected DataFolder()
        {
            Application.DataFolder = folder;
            Application.Context = new Application();
            Db = new DbManager();
        }

        protected DbManager Db { get; }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
