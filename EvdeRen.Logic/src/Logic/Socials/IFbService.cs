/*
 * IFbService declares nothing beyond ISocialService and only gives that contract its own type.
 */
namespace Logic.Socials
{
    public interface IFbService : ISocialService
    {
    }
}
