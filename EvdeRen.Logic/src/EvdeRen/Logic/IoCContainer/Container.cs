/*
 * Gives static, process-wide access to one container adapter: Init stores it, and Resolve and
 * ResolveAll forward each request to it, so Init must run before either is called.
 */
using System.Collections.Generic;

namespace EvdeRen.Logic.IoCContainer
{
    public static class Container
    {
        private static IContainerAdapter _containerAdapter;

        public static void Init(IContainerAdapter containerAdapter)
        {
            _containerAdapter = containerAdapter;    
        }

        public static T Resolve<T>() where T : class
        {
            return _containerAdapter.Resolve<T>();
        }

        public static IEnumerable<T> ResolveAll<T>() where T : class
        {
            return _containerAdapter.ResolveAll<T>();
        }
    }
}
