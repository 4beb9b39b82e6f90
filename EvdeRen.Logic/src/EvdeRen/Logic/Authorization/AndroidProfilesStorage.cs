/*
 * Implements IProfilesStorage without holding any state. Exist reports no key as present,
 * GetInactiveProfiles returns a new empty list and GetPassword returns string.Empty. SaveProfile
 * and DeleteProfile report success whatever key or password they get.
 */
using System.Collections.Generic;

namespace EvdeRen.Logic.Authorization
{
    public class AndroidProfilesStorage : IProfilesStorage
    {
        public AndroidProfilesStorage()
        {
        }

        public bool Exist(string key)
        {
            return false;
        }

        public IEnumerable<string> GetInactiveProfiles()
        {
            return new List<string>();
        }

        public string GetPassword(string key)
        {
            return string.Empty;
        }

        public bool SaveProfile(string key, string password)
        {
            return true;
        }

        public bool DeleteProfile(string key)
        {
            return true;
        }
    }
}
