namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class SalaryIdentificationCertification
{
    public int RequestId { get; set; }
    /// <summary>
    /// A single flag, so only two letter languages can be expressed.
    /// </summary>
    public bool IsArabic { get; set; }
    public string LetterTo { get; set; }
    public string Data { get; set; }
    public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }

    /// <summary>
    /// RequestID is RequestId, To the LetterTo and Language IsArabic ("1" Arabic, "2" English);
    /// Email and IDNo are the requester's mail and identity number.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string RequestID { get => RequestId.ToString(); set => RequestId = value.ToInt(); }
    [Newtonsoft.Json.JsonIgnore]
    public string To { get => LetterTo; set => LetterTo = value; }
    [Newtonsoft.Json.JsonIgnore]
    public string Language { get => IsArabic ? "1" : "2"; set => IsArabic = value == "1"; }
    public string Email { get; set; }
    public string IDNo { get; set; }
}
