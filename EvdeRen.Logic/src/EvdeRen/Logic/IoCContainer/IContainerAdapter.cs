/*
 * Hides a dependency container behind two calls: resolve one instance, or resolve all instances,
 * of a reference type.
 */
namespace EvdeRen.Logic.IoCContainer
{
    public interface IContainerAdapter
    {
        T Resolve<T>() where T : class;

        T[] ResolveAll<T>() where T : class;
    }
}
