/*
 * Holds one action on a document as flat strings, with English and Arabic versions of the
 * confidentiality, official, source, request and unit names side by side.
 */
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
    /// <summary>
    /// These properties have no initializer, so they stay null until set.
    /// </summary>
    public string DocNo { get; set; }
    public string DocRef { get; set; }
    public string DocType { get; set; }
    public string CreatedDateTime { get; set; }
    public string DocInfo { get; set; }
    /// <summary>
    /// Each English and Arabic pair holds both texts, and nothing here chooses between them.
    /// </summary>
    public string ConfidentialityDegreeNameEnglish { get; set; }
    public string ConfidentialityDegreeNameArabic { get; set; }
    public string OfficialName { get; set; }
    public string OfficialNameArabic { get; set; }
    public string SourceName { get; set; }
    public string SourceNameA { get; set; }
    public string RequestEN { get; set; }
    public string RequestA { get; set; }
    public string AssignmentLength { get; set; }
    public string UnitName { get; set; }
    public string UnitNameA { get; set; }

}
