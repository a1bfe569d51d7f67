using InternalMobileMAUI.Helpers;

namespace InternalMobileMAUI.Models;

/// <summary>
/// The file of a Zentelin attachment, read from the gateway by its id; empty when it cannot be
/// read.
/// </summary>
public class AttachmentProxy : MemoryStream
{
    public AttachmentProxy(int attachmentId)
        : base(Task.Run(() => RestClient<byte[]>.GetByte(string.Format(ApiRoutes.Zentelin.Attachment, attachmentId))).GetAwaiter().GetResult()?.Data ?? Array.Empty<byte>())
    {
    }
}
