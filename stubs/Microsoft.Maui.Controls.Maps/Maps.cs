// Stand-in for the Microsoft.Maui.Controls.Maps package: the Map control, the region types
// (Microsoft.Maui.Maps) and the map handler whose mapper the app extends (MapHandlerExtensions.cs).
using MapKit;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Maps
{
    /// <summary>
    /// A map view, as its handler sees it.
    /// </summary>
    public interface IMap : IView
    {
    }

    /// <summary>
    /// A length on the ground.
    /// </summary>
    public readonly struct Distance
    {
        private Distance(double meters) => Meters = meters;

        /// <summary>
        /// The length in meters.
        /// </summary>
        public double Meters { get; }

        /// <summary>
        /// The distance of the given number of meters.
        /// </summary>
        public static Distance FromMeters(double meters) => new(meters);
    }

    /// <summary>
    /// A region of a map: a center and a radius around it.
    /// </summary>
    public sealed class MapSpan
    {
        private MapSpan(Location center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        /// <summary>
        /// The middle of the region.
        /// </summary>
        public Location Center { get; }

        /// <summary>
        /// The distance from the center to the region's edge.
        /// </summary>
        public Distance Radius { get; }

        /// <summary>
        /// The region within the radius around the center.
        /// </summary>
        public static MapSpan FromCenterAndRadius(Location center, Distance radius) => new(center, radius);
    }
}

namespace Microsoft.Maui.Controls.Maps
{
    /// <summary>
    /// A map that shows one region at a time.
    /// </summary>
    public class Map : View, Microsoft.Maui.Maps.IMap
    {
        /// <summary>
        /// The region the map shows; null until the map is moved.
        /// </summary>
        public MapSpan VisibleRegion { get; private set; }

        /// <summary>
        /// Shows the region.
        /// </summary>
        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
            OnPropertyChanged(nameof(VisibleRegion));
        }
    }
}

namespace Microsoft.Maui.Maps.Handlers
{
    /// <summary>
    /// Connects a map view to its native MKMapView.
    /// </summary>
    public interface IMapHandler : IViewHandler
    {
        /// <summary>
        /// The map view.
        /// </summary>
        new IMap VirtualView { get; }

        /// <summary>
        /// The native map.
        /// </summary>
        new MKMapView PlatformView { get; }
    }

    /// <summary>
    /// The map handler: creates the native map and applies the mapper's entries to it.
    /// </summary>
    public class MapHandler : ViewHandler<IMap, MKMapView>, IMapHandler
    {
        /// <summary>
        /// The property map of every map handler; apps append their own entries.
        /// </summary>
        public static IPropertyMapper<IMap, IMapHandler> Mapper = new PropertyMapper<IMap, IMapHandler>(ViewMapper);

        /// <summary>
        /// Creates a handler that uses the shared mapper.
        /// </summary>
        public MapHandler() : base(Mapper)
        {
        }

        protected override MKMapView CreatePlatformView() => new();
    }
}
