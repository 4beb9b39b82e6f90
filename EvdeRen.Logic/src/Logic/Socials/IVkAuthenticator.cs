/*
 * IVkAuthenticator adds no members to ISocialAuthenticator and only gives that contract its own
 * type.
 */
namespace Logic.Socials
{
    public interface IVkAuthenticator : ISocialAuthenticator
    {
    }
}
