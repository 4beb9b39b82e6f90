/*
 * Makes a new random Guid on each call, behind IGuidFactory.
 */
using System;

namespace EvdeRen.Data
{
    public class GuidFactory : IGuidFactory
    {
        public Guid Create()
        {
            return Guid.NewGuid();
        }
    }
}
