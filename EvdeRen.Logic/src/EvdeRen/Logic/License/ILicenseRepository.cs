/*
 * Persists the license as raw bytes and keeps the last start date alongside it.
 */
namespace EvdeRen.Logic.License
{
    using System;

    public interface ILicenseRepository
    {
        byte[] GetLicense();

        void SaveLicense(byte[] bytes);

        void SaveLastStartDate(DateTime startDate);

        DateTime GetLastStartDate();
    }
}
