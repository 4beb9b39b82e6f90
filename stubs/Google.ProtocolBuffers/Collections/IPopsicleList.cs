// Stands for the protocol-buffer lite runtime's list that can be frozen.
using System.Collections.Generic;

namespace Google.ProtocolBuffers.Collections
{
    public interface IPopsicleList<T> : IList<T>
    {
    }
}
