/*
 * Runs a migration, taking a callback with no arguments.
 */
using System;

namespace EvdeRen.Logic
{
    public interface IMigrationService
    {
        void Migrate(Action migrationCompleted);
    }
}
