using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services;

/// <summary>
/// Every parameter is a string, so overloads are chosen by argument count alone. Passing the three
/// request values in the wrong order still compiles.
/// </summary>
public interface IArchiveService
{
    /// <summary>
    /// تنزيل المرفق وتخزينه على الجهاز
    /// </summary>
    /// <param name="attachmentContent">كود المرفق</param>
    /// <returns>مسار الملف المنزل</returns>
    Task<string> DownloadFile(string attachmentContent);
    /// <summary>
    /// تنزيل مرفق الطلب وتخزينه على الجهاز
    /// </summary>
    /// <param name="appID">رقم الخدمة</param>
    /// <param name="documentID">رقم المستند</param>
    /// <param name="documentURL">رابط المستند</param>
    /// <returns>مسار الملف المنزل</returns>
    Task<string> DownloadFile(string appID, string documentID, string documentURL);
    /// <summary>
    /// Takes one string like the single-argument DownloadFile but is a separate call. Callers pick
    /// one by name.
    /// </summary>
    Task<string> DownloadEmpPhoto(string attachmentContent);
}
