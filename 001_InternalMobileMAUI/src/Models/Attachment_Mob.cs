/*
 * Holds one attachment sent with a mobile request: whether it is mandatory, its document URL,
 * request number and description, its status and error message, and its content as text, bytes or
 * a stream. It also carries a class name and value, the content type, the file name and the file
 * size. Every property is setter-only.
 */
using System.IO;

namespace InternalMobileMAUI.Models
{
    public class Attachment_Mob
    {
        bool isMandatory;
        string documentUrl;
        string requestNumber;
        string description;
        bool attachmentStatus;
        string attachmentErrorMessage;
        string attachmentContent;
        byte[] attachmentFileBytes = null;
        Stream attachmentFileStream;
        string className;
        string classValue;
        string contentType;
        string fileName;
        long fileSize;
        /// <summary>
        /// Having no getters, these can be set by Json.NET but are never written out by it.
        /// </summary>
        public bool IsMandatory { set => isMandatory = value; }
        public string DocumentURl { set => documentUrl = value; }
        public string RequestNumber { set => requestNumber = value; }
        public string Description { set => description = value; }

        public bool AttachmentStatus { set => attachmentStatus = value; }
        public string AttachmentErrorMessage { set => attachmentErrorMessage = value; }
        public string AttachmentContent { set => attachmentContent = value; }
        public byte[] AttachmentFileBytes { set => attachmentFileBytes = value; }
        public Stream AttachmentFileStream { set => attachmentFileStream = value; }
        public string ClassName { set => className = value; }
        public string ClassValue { set => classValue = value; }
        public string ContentType { set => contentType = value; }
        public string FileName { set => fileName = value; }
        public long FileSize { set => fileSize = value; }
    }

}
