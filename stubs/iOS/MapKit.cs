// Stand-in for the iOS MapKit binding: the map view, overlay and renderer types that the app's map
// customisation (MapHandlerExtensions.cs) names.
namespace MapKit
{
    /// <summary>
    /// Gives the renderer that draws an overlay on a map view.
    /// </summary>
    public delegate MKOverlayRenderer MKRendererForOverlayDelegate(MKMapView mapView, IMKOverlay overlay);

    /// <summary>
    /// The native map view behind a MAUI map.
    /// </summary>
    public class MKMapView
    {
        /// <summary>
        /// Chooses the renderer for each overlay the map draws.
        /// </summary>
        public MKRendererForOverlayDelegate OverlayRenderer { get; set; }
    }

    /// <summary>
    /// A shape drawn over a map.
    /// </summary>
    public interface IMKOverlay
    {
    }

    /// <summary>
    /// A line through map points, drawn over a map.
    /// </summary>
    public class MKPolyline : IMKOverlay
    {
    }

    /// <summary>
    /// Draws one overlay on a map.
    /// </summary>
    public class MKOverlayRenderer
    {
        /// <summary>
        /// Creates the renderer of the overlay.
        /// </summary>
        public MKOverlayRenderer(IMKOverlay overlay) => Overlay = overlay;

        /// <summary>
        /// The overlay this renderer draws.
        /// </summary>
        public IMKOverlay Overlay { get; }
    }
}
