/*
 * Gives the current location either through a callback or directly.
 */
using System;

namespace EvdeRen.Logic
{
    public interface ILocationService
    {
        void GetCurrentLocationAsync(Action<Location> onCompleted);
        Location GetCurrentLocation();
    }
}
