/*
 * Fetches the device's location as JSON from a fixed web endpoint, deserializes it into Location
 * and caches the last successful result for GetCurrentLocation. The download is asynchronous: the
 * callback gets the parsed location on success or null on a download error. Failures while
 * starting the request are logged and the callback is not called. Location exposes four text
 * fields whose getters never return null.
 */
using System;
using System.Net;
using EvdeRen.Logic.Serialization;
using EvdeRen.Data.Common;

namespace EvdeRen.Logic
{
    public class LocationService : ILocationService
    {
        /// <summary>
        /// Null until a download completes without error; replaced on each one that does.
        /// </summary>
        private Location _currentLocation;
        private readonly IJsonSerializer _jsonSerializer;
        readonly ILogger logger;

        public LocationService(IJsonSerializer jsonSerializer, ILogger logger)
        {
            this.logger = logger;
            _jsonSerializer = jsonSerializer;
        }

        /// <summary>
        /// Returns at once; onCompleted runs later, when the download finishes.
        /// </summary>
        public void GetCurrentLocationAsync(Action<Location> onCompleted)
        {
            try
            {
                var webClient = new WebClient();
                webClient.DownloadStringCompleted += (sender, e) =>
                {
                    if (e.Error == null)
                    {
                        // With the JsonSerializer here, unparsable text gives null, which is then
                        // cached and passed on.
                        Location location = _jsonSerializer.DeserializeObject<Location>(e.Result);
                        _currentLocation = location;
                        onCompleted.SafeRaise(location);
                    }
                    else
                    {
                        // On error the cached value is left unchanged.
                        onCompleted.SafeRaise((Location)null);
                    }
                };

                webClient.DownloadStringAsync(new Uri(@"http://ipinfo.io/"));
            }
            catch (Exception ex) {
                // Setup failures are logged under "LocationError" and onCompleted is never
                // invoked.
                logger.Report(ex, "LocationError");
            }
        }
        
        /// <summary>
        /// Gives the cached result without any network call.
        /// </summary>
        public Location GetCurrentLocation() {
            return _currentLocation;
        }
    }

    /// <summary>
    /// Json.NET binds JSON fields to these properties by name, so a field named loc fills Loc.
    /// </summary>
    public class Location
    {
        private string _city;
        private string _country;
        private string _region;
        private string _location;

        public string City
        {
            get
            {
                // Null and empty both come back as String.Empty, so callers need no null checks;
                // the same holds for the other three properties.
                return String.IsNullOrEmpty(_city) ? String.Empty : _city;
            }
            set
            {
                _city = value;
            }
        }

        public string Region
        {
            get
            {
                return String.IsNullOrEmpty(_region) ? String.Empty : _region;
            }
            set
            {
                _region = value;
            }
        }

        public string Country
        {
            get
            {
                return String.IsNullOrEmpty(_country) ? String.Empty : _country;
            }
            set
            {
                _country = value;
            }
        }

        public string Loc
        {
            get
            {
                return String.IsNullOrEmpty(_location) ? String.Empty : _location;
            }
            set
            {
                _location = value;
            }
        }
    }
}
