/*
 * Source of new Guid values; GuidFactory returns a random one on each call.
 */
using System;

namespace EvdeRen.Data
{
    public interface IGuidFactory
    {
        Guid Create();
    }
}
