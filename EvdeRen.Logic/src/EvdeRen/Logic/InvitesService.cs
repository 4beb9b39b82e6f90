/*
 * Joins the InvitesServiceClient base to the IInvitesService interface without adding members.
 */
namespace EvdeRen.Logic
{
    using Proto;

    public class InvitesService : InvitesServiceClient, IInvitesService
    {
    }
}
