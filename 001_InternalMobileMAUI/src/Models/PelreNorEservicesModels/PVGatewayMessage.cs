/*
 * Gateway message with a route, an HTTP method and an untyped Data payload, all write-only from
 * outside.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class PVGatewayMessage
{
	public string DestinationRoute { set; private get; }
	public string httpMethod { set; private get; }
	public object Data { set; private get; }
}
