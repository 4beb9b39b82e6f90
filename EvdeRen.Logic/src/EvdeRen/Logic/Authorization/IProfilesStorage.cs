/*
 * Stores and fetches passwords by key; save and delete return a bool.
 */
namespace EvdeRen.Logic.Authorization
{
    public interface IProfilesStorage
    {
        string GetPassword(string key);
        bool SaveProfile(string key, string password);
        bool DeleteProfile(string key);
    }
}
