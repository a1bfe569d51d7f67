namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// نموذج الأرشيف العام الموحد
    /// </summary>
    public class ArchiveRequestModel
    {
        /// <summary>
        /// رسالة الرأس
        /// </summary>
        ArchiveHeader requestHeader;

        /// <summary>
        /// التسلسل في الرسالة
        /// </summary>
        object requestBody;

        /// <summary>
        /// رسالة الرأس
        /// </summary>
        public ArchiveHeader header { set => requestHeader = value; }

        /// <summary>
        /// التسلسل في الرسالة
        /// </summary>
        public object body { set => requestBody = value; }
    }

    /// <summary>
    /// نموذج رسالة الرأس
    /// </summary>
    public class ArchiveHeader
    {
        /// <summary>
        /// الوقت والتاريخ
        /// </summary>
        string? headerTimestamp;

        /// <summary>
        /// مفتاح الاتصال
        /// </summary>
        string? applicationId;

        /// <summary>
        /// اسم المستخدم
        /// </summary>
        string? userName;

        /// <summary>
        /// إصدار الرسالة
        /// </summary>
        string? version;

        /// <summary>
        /// الوقت والتاريخ
        /// </summary>
        public string? timestamp { set => this.headerTimestamp = value; }

        /// <summary>
        /// مفتاح الاتصال
        /// </summary>
        public string? appID { set => this.applicationId = value; }

        /// <summary>
        /// اسم المستخدم
        /// </summary>
        public string? pvuser { set => this.userName = value; }

        /// <summary>
        /// إصدار الرسالة
        /// </summary>
        public string? versionNo { set => this.version = value; }
    }
}
