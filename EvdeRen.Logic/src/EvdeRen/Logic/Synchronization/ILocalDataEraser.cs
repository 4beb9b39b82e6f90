/*
 * Deletes local data and exposes LocalDataDeleted for listeners. A flag marks calls made from
 * balance recalculation.
 */
namespace EvdeRen.Logic.Synchronization
{
    using System;

    public interface ILocalDataEraser
    {
        event Action LocalDataDeleted;

        void DeleteLocalData(bool fromBalanceRecalculation = false);
    }
}
