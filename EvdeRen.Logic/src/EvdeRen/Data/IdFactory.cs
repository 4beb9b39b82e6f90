/*
 * Makes each id a new random Guid in its default text form.
 */
using System;

namespace EvdeRen.Data
{
    public class IdFactory : IIdFactory
    {
        public string Create()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
