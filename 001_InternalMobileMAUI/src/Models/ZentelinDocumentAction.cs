namespace InternalMobileMAUI.Models;

public class ZentelinDocumentAction
{
    public string DocumentID { get; set; } = null!;
    public string ActionID { get; set; } = null!;
    public string Title { get; set; } = null!;
    public string ActionDate { get; set; } = null!;
    /// <summary>
    /// IsClosed and TypeID are strings here, unlike the bool IsClosed on Zentelin.
    /// </summary>
    public string IsClosed { get; set; } = null!;
    public string TypeID { get; set; } = null!;
    public string SentToName { get; set; } = null!;

}
