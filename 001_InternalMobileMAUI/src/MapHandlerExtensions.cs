/*
 * Registers a MAUI map handler mapping so the MapKit view draws polylines with
 * CustomMKPolylineRenderer and any other overlay with a plain renderer; it applies to handlers
 * mapped after ConfigureCustomMap runs.
 */
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Maps.Handlers;
using MapKit;

public static class MapHandlerExtensions
{
    public static void ConfigureCustomMap()
    {

        // Configure the polyline overlay renderer
        MapHandler.Mapper.AppendToMapping("CustomMapOverlayRenderer", (handler, view) =>
        {
            // Replaces any earlier OverlayRenderer callback on this map view.
            handler.PlatformView.OverlayRenderer = (mapView, overlay) =>
            {
                if (overlay is MKPolyline polyline)
                {
                    return new CustomMKPolylineRenderer(polyline);
                }
                return new MKOverlayRenderer(overlay); // Fallback renderer
            };
        });
    }
}
