namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class PVResponse
{
	public bool Status { set; private get; }
	public string ErrorMsg { set; private get; }
	/// <summary>
	/// Data is a plain string, so any structured payload must be parsed by the reader.
	/// </summary>
	public string Data { set; private get; }
	public int Count { set; private get; }
}
