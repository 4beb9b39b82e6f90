/*
 * Key-value storage with a setter and a getter for each of int, string, bool, long and string
 * array.
 */
namespace EvdeRen.Logic
{
    public interface ISettingsStorage
    {
        void SetInt(string key, int value);
        /// <summary>
        /// Nothing in the signature marks a missing key.
        /// </summary>
        int GetInt(string key);
        void SetString(string key, string value);
        string GetString(string key);
        void SetBool(string key, bool value);
        bool GetBool(string key);
        void SetLong(string key, long value);
        long GetLong(string key);
        void SetStringArray(string key, string[] value);
        string[] GetStringArray(string key);
    }
}
