/*
 * Refreshes which partner offers are available for the user's current city. UpdatePartnerOffers
 * asks the location service for the location without waiting. Its callback sends an availability
 * request for the city through the inherited service client. The completion handler, subscribed in
 * the constructor, writes each partner's availability flag into the settings service. Nothing is
 * sent when the location or its city is missing.
 */
namespace Evderen.Logic.Partners
{
    using EvdeRen.Data.Notifications;
    using Google.ProtocolBuffers;

    using Proto;

    using EvdeRen.Logic;

    public class PartnerProtocol : PartnerServiceClient, IPartnerProtocol
    {
        private ILocationService _locationService;
        private ISettingsService _settingsService;

        public PartnerProtocol(ILocationService location, ISettingsService settingsService)
        {
            _locationService = location;
            _settingsService = settingsService;
            // This subscription must exist before any request is sent, or the reply from
            // GetPartnersAvailabilityAsync would never reach the settings.
            GetPartnersAvailabilityCompleted += GetGetPartnersAvailabilityCompleted;
        }

        public void UpdatePartnerOffers()
        {
            _locationService.GetCurrentLocationAsync(OnLocationReceived);
        }

        private void OnLocationReceived(Location location)
        {
            if (location != null && !string.IsNullOrWhiteSpace(location.City))
            {
                PartnersAvailabilityRequest.Builder builder = PartnersAvailabilityRequest.CreateBuilder();
                builder.SetCity(location.City);
                // BuildPartial creates the message without the protocol-buffers check that all
                // required fields are set.
                GetPartnersAvailabilityAsync(builder.BuildPartial());
            }
        }

        public void GetGetPartnersAvailabilityCompleted(object sender, GetPartnersAvailabilityCompletedEventArgs e)
        {
            // Replies without a response, or with a result other than OK, are ignored, so the
            // stored availability keeps its old values.
            if (!e.HasResponse || Result.OK != e.Result) return;

            foreach (PartnersAvailabilityProto partnersAvailabilityProto in e.Response.PartnersAvailabilityList)
            {
                string afterMergePartner = partnersAvailabilityProto.Partner;
                bool isAvailable = partnersAvailabilityProto.IsAvailibale;

                // Each partner entry overwrites the stored flag for that partner name. If a name
                // appears twice, the later entry wins.
                _settingsService.SetPartnersOfferAvailability(afterMergePartner, isAvailable);
            }
        }
    }
}
