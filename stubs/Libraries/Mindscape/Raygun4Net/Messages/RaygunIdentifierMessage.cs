// Stand-in of Raygun4Net's user identity, kept with the client.
namespace Mindscape.Raygun4Net.Messages
{
    public class RaygunIdentifierMessage
    {
        public RaygunIdentifierMessage(string user)
        {
        }

        public string Email { get; set; }

        public string FullName { get; set; }
    }
}
