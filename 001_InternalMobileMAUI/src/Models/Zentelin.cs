/*
 * Holds document records read from JSON with Newtonsoft. Zentelin is the document, and its lists
 * hold the two smaller types below it, ZentelinComment for past comments and ZentelinAttachement
 * for attachments. Properties with a JsonProperty attribute are filled from that key, which often
 * differs from the C# name. The rest are matched by their own names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models
{
    public class Zentelin
    {
        [JsonProperty("Title")]
        public string Title { get; set; } = null!;
        /// <summary>
        /// Filled from the key DocumentID, not from a key named ID.
        /// </summary>
        [JsonProperty("DocumentID")]
        public string ID { get; set; } = null!;
        public string ActionID { get; set; } = null!;
        /// <summary>
        /// Priority takes the accessibility description text from the reply.
        /// </summary>
        [JsonProperty("AccessbilitiesDescription")]
        public string Priority { get; set; } = null!;
        [JsonProperty("SentFromName")]
        public string From { get; set; } = null!;
        [JsonProperty("SentToName")]
        public string To { get; set; } = null!;
        /// <summary>
        /// The date comes from the HijriDate key and is kept as an unparsed string.
        /// </summary>
        [JsonProperty("HijriDate")]
        public string CreatedDate { get; set; } = null!;
        [JsonProperty("CreatedBy")]
        public string CreatedBy { get; set; } = null!;
        [JsonProperty("DocumentTypeDescription")]
        public string Type { get; set; } = null!;
        [JsonProperty("SignedBy")]
        public string SignedBy { get; set; } = null!;
        [JsonProperty("ReviewedBy")]
        public string ReviewedBy { get; set; } = null!;
        [JsonProperty("TimeReq")]
        public string TotalTime { get; set; } = null!;
        /// <summary>
        /// A plain bool, so it reads false when the key is absent.
        /// </summary>
        [JsonProperty("IsReceived")]
        public bool IsReceived { get; set; }

        public string Recived { get; }
        [JsonProperty("IsClosed")]
        public bool IsClosed { get; set; } = false!;
        public string Status { get; }
        [JsonProperty("IsPrinted")]
        public bool? IsPrinted { get; set; } = null!;
        public string Printed { get; }
        public string Direction { get; set; } = null!;
        [JsonProperty("DeliveryTypeDescription")]
        public string Delievery { get; set; } = null!;
        public bool IsApproved { get; set; } = false!;
        public string ExternalDocumentNumber { get; set; } = null!;
        public string ExternalDocumentCreationDate { get; set; } = null!;
        public string ActionTypeName { get; set; } = null!;
        public bool ViewOldElectronicDescreption { get; set; } = false!;
        public string Comments { get; set; } = null!;
        public string MainComment { get; } = null!;
        public string OldDescription_lst { get; set; } = null!;
        /// <summary>
        /// Earlier comments on the document, one entry per comment.
        /// </summary>
        public List<ZentelinComment> OldComments { get; set; } = null!;
        public string Attachments_lst { get; set; } = null!;
        public List<ZentelinAttachement> Attachement { get; set; } = null!;
    }

    /// <summary>
    /// One past comment, with sender and recipient each given as a value and a name, plus
    /// direction, reviewer and signer.
    /// </summary>
    public class ZentelinComment
    {
        public string SentFrom { get; set; } = null!;
        public string SentFromName { get; set; } = null!;
        public string SentTo { get; set; } = null!;
        public string SentToName { get; set; } = null!;
        public string Comments { get; set; } = null!;
        public string Direction { get; set; } = null!;
        public string ReviewedBy { get; set; } = null!;
        public string SignedBy { get; set; } = null!;
    }

    /// <summary>
    /// Points to an attachment by numeric id and content type only; it carries no file content.
    /// </summary>
    public class ZentelinAttachement
    {
        public int AttachmentID { get; set; }
        public string ContentType { get; set; } = null!;
    }
}
