namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class ServiceAttachment
{
    public Guid ID { get; set; }
    public int RequestID { get; set; }
    public string ArchiveDocumnetID { get; set; }
    public string ArchiveDocumnetURL { get; set; }
    public string Attachmentlabel { get; set; }
    public string ContentType { get; set; }
    public string FileName { get; set; }
    /// <summary>
    /// An int, so sizes past 2,147,483,647 bytes cannot be stored.
    /// </summary>
    public int FileSize { get; set; }
    /// <summary>
    /// Nullable: an attachment may have no step.
    /// </summary>
    public int? StepId { get; set; }
    public string CreatedByPVID { get; set; }
    /// <summary>
    /// Where the file came from (its source code).
    /// </summary>
    public int AttachSource { get; set; }
    /// <summary>
    /// The file's path on the file server: the archive URL.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string FileServerPath { get => ArchiveDocumnetURL; set => ArchiveDocumnetURL = value; }

    public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
}
