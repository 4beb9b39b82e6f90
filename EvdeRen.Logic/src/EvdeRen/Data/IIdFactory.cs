/*
 * Source of new string ids; IdFactory returns a fresh Guid as text.
 */
namespace EvdeRen.Data
{
    public interface IIdFactory
    {
        string Create();
    }
}
