/*
 * Wraps a TinyIoC container behind IContainerAdapter, passing single resolves straight through and
 * copying the sequence from ResolveAll into a new array for callers.
 */
using System.Linq;
using TinyIoC;

namespace EvdeRen.Logic.IoCContainer
{
    public class TinyIocAdapter : IContainerAdapter
    {
        private readonly TinyIoCContainer _tinyIocContainer;

        public TinyIocAdapter(TinyIoCContainer container)
        {
            _tinyIocContainer = container;
        }

        public T Resolve<T>() where T : class
        {
            return _tinyIocContainer.Resolve<T>();
        }

        public T[] ResolveAll<T>() where T : class
        {
            return _tinyIocContainer.ResolveAll<T>().ToArray();
        }
    }
}
