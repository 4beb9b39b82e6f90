/*
 * Lets any operation's outcome expose its Proto.Result status code.
 */
namespace Proto;
public interface IOperationResult
{
    Proto.Result Result { get; }
}
