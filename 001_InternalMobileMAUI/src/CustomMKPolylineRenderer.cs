using MapKit;

/// <summary>
/// Draws the route polylines of the attendance map.
/// </summary>
public class CustomMKPolylineRenderer : MKOverlayRenderer
{
    public CustomMKPolylineRenderer(MKPolyline polyline) : base(polyline)
    {
    }
}
