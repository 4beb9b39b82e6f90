/*
 * A named remote setting that saves a JSON value and returns the current value.
 */
namespace Logic.RemoteConfig.Settings
{
    public interface IRemoteSetting
    {
        bool IsForSetting(string name);

        void Save(string jsonValue);

        object GetValue();
    }

    public interface IRemoteSetting<T> : IRemoteSetting
        where T : class
    {
        /// <summary>
        /// This hides the untyped GetValue, so callers holding the generic interface get T while
        /// the base interface still returns object.
        /// </summary>
        new T GetValue();
    }
}
