/*
 * Models one file attached to a request: its location, description, content as a string or byte
 * array, content type, name, size and who added it. Most fields can only be set, so JSON read with
 * Newtonsoft fills them, but writing this object out emits only the readable properties. ImgName,
 * FileType and Name are extra handles on the same storage as AttachmentContent, ContentType and
 * FileName.
 */
using Newtonsoft.Json;
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class Attachment
    {
        bool isMandatory;
        string documentURl;
        string requestNumber;
        string description;
        string attachmentErrorMessage;
        string className;
        string classValue;

        public Attachment()
        {
        }

        /// <summary>
        /// An attachment kept at documentUrl; serial is its source.
        /// </summary>
        public Attachment(int serial, string documentUrl)
        {
            this.serial = serial;
            documentURl = documentUrl;
        }
        public bool IsMandatory { set => isMandatory = value; }
        public string DocumentURl { set => documentURl = value; }
        public string RequestNumber { set => requestNumber = value; }
        public string Description { set => description = value; }
        /// <summary>
        /// These properties use JSON keys of the form &lt;Name&gt;k__BackingField instead of their
        /// plain names, so the payload on the other side must use exactly those keys or the values
        /// stay at their defaults.
        /// </summary>
        [JsonProperty("<AttachmentStatus>k__BackingField")] public bool AttachmentStatus { get; set; }
        public string AttachmentErrorMessage { set => attachmentErrorMessage = value; }
        [JsonProperty("<AttachmentContent>k__BackingField")] public string AttachmentContent { get; set; }
        [JsonProperty("<AttachmentFileStream>k__BackingField")] public byte[] AttachmentFileStream { get; set; }
        public string ClassName { set => className = value; }

        public string ClassValue { set => classValue = value; }

        [JsonProperty("<ContentType>k__BackingField")] public string ContentType { get; set; }
        [JsonProperty("<FileName>k__BackingField")] public string FileName { get; set; }
        [JsonProperty("<FileSize>k__BackingField")] public int FileSize { get; set; }
        string userid;
        string userName;
        string createdDate;
        int serial;
        public string UserID { set => userid = value; }
        public string UserName { set => userName = value; }
        public string CreatedDate { set => createdDate = value; }
        public int Serial { set => serial = value; }

        /// <summary>
        /// ImgName is the content (base64 or a name), FileType the ContentType, Name the FileName;
        /// AttShowid names where it is shown, RecordStatus its state in the form.
        /// </summary>
        [JsonIgnore]
        public string ImgName { get => AttachmentContent; set => AttachmentContent = value; }
        [JsonIgnore]
        public string FileType { get => ContentType; set => ContentType = value; }
        [JsonIgnore]
        public string Name { get => FileName; set => FileName = value; }
        /// <summary>
        /// These three carry their plain property names in JSON and, unlike the fields above, can
        /// be read back.
        /// </summary>
        public string AttShowid { get; set; }
        public string RecordStatus { get; set; }
        public bool DeleteSource { get; set; }

    }
}
