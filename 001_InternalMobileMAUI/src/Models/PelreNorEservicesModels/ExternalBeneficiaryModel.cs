/*
 * Flat record pairing a question text with item, user and request identifiers and a boolean
 * Status.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class ExternalBeneficiaryModel
{
    public int ItemID { get; set; }
    public string UserID { get; set; }
    public string Question { get; set; }
    public string RequestID { get; set; }
    public string RequestViewableID { get; set; }
    public bool Status { get; set; }
}
