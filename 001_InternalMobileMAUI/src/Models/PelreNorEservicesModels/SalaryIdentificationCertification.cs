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
}
