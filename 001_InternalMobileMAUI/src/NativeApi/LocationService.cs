/*
 * Answers whether location services are on through Geolocation.Default.IsEnabled, after calling
 * APIHelper.ManageActivityInidicator with false. Along the way it collects network interfaces
 * whose names contain a tunnel marker, and serializes a location-check record with zero
 * coordinates, today's weekday and fixed zone codes.
 */
using CoreLocation;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace InternalMobileMAUI.NativeApi
{
    public static class LocationService
    {
        /// <summary>
        /// One CLLocationManager, created when the class is first initialized and shared from then
        /// on.
        /// </summary>
        static readonly CLLocationManager _locationManager =new CLLocationManager();
        public static async Task<bool> CheckLocationServiceStatus()
        {
            var vpnProtocols = new[] { ".tap", ".tun", ".ppp", "ipsec", "utun" };
            // A substring match, so an interface named utun3 matches utun and one named ppp0
            // matches ppp.
            Func<NetworkInterface, bool> vpnInterfaceSelector = (i) => vpnProtocols.Any(protocol => i.Name.Contains(protocol));
            var vpnInterfaces = NetworkInterface.GetAllNetworkInterfaces()
                 .Where(vpnInterfaceSelector)
                 .ToArray();
            var loc = new LocationCheckModel_Generic
            {
                Latitude = "0",
                Longitude ="0",
                RestrictSignIn="N",
                DayNo = DateTime.Now.DayOfWeek.ToString(),
                DayName =  DateTime.Now.DayOfWeek.ToString(),
                ZoneNo = "007",
                ZoneTypeDet = "0000",
                CheckInsOnly = "N",
                RestrictSignInGPS = "N",
                Message = "Some things are missing",
                Comment = "test comment"
            };
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(loc);

            APIHelper.ManageActivityInidicator(false);
            return Geolocation.Default.IsEnabled;
        }
    }
}
