namespace EvdeRen.Logic
{
    /// <summary>
    /// The server's Invites service (SendInvites, CheckEmail); nothing in the app calls it yet.
    /// </summary>
    public interface IInvitesService
    {
    }
}
