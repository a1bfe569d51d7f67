/*
 * Response with a status, error text, a string Data and a count, all readable.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class PVResponse
{
	public bool Status { get; set; }
	public string ErrorMsg { get; set; }
	public string Data { get; set; }
	public int Count { get; set; }
}
