namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// نموذج الرد الخاص بالأرشيف العام
    /// </summary>
    public class ArchiveResponseModel
    {
        /// <summary>
        /// رسالة الرأس
        /// </summary>
        ArchiveResponseHeader responseHeader;
        /// <summary>
        /// التسلسل في الرد
        /// </summary>
        object responseBody;

        /// <summary>
        /// رسالة الرأس
        /// </summary>
        public ArchiveResponseHeader header { set => responseHeader = value; }

        /// <summary>
        /// التسلسل في الرد
        /// </summary>
        public object body { set => responseBody = value; }
    }
}
