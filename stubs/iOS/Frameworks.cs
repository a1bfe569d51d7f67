// Stand-in for the iOS Foundation, CoreFoundation and CoreLocation bindings: the types the app's iOS
// files (NativeApi/HijriDate.cs, NativeApi/LocationService.cs) name.
namespace Foundation
{
    /// <summary>
    /// A folder of the app's resources; the console phone has only the main one, passed as null.
    /// </summary>
    public class NSBundle
    {
    }
}

namespace CoreFoundation
{
    /// <summary>
    /// A point in time.
    /// </summary>
    public class CFDate
    {
        /// <summary>
        /// Creates the date of the given time.
        /// </summary>
        public CFDate(DateTime date) => Date = date;

        /// <summary>
        /// The time this date stands for.
        /// </summary>
        public DateTime Date { get; }
    }
}

namespace CoreLocation
{
    /// <summary>
    /// Delivers location events; the app only creates one. Readings come from MAUI's Geolocation.
    /// </summary>
    public class CLLocationManager
    {
    }
}
