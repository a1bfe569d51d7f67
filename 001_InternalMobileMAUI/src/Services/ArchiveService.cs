using System;
using System.Threading.Tasks;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public class ArchiveService : IArchiveService
    {
        public ArchiveService()
        {
           
        }

        /// <summary>
        /// Returns the path of the downloaded file. When the response or its Item is
        /// null, it returns an empty string, so callers test for empty rather than null.
        /// </summary>
        public async Task<string> DownloadFile(string appID, string documentID, string documentURL)
        {
            var result = await RestClient<byte[]>.GetByte(string.Format(ApiRoutes.Archive.DownloadFile, appID, documentID, Uri.EscapeDataString(documentURL ?? "")));
            if (result?.Item != null)
                return Save(documentID, result.Item);
            else
                return string.Empty;
        }

        public async Task<string> DownloadFile(string attachmentContent)
        {
            //if the String url to attachment is not empty or null
            if (!string.IsNullOrEmpty(attachmentContent))
            {
                var result = await RestClient<byte[]>.GetByte(string.Format(ApiRoutes.Archive.DownloadFile_techSupport, Uri.EscapeDataString(attachmentContent)));
                if (result?.Item != null)
                    return Save(attachmentContent, result.Item);
                else
                    return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Has no empty-input check, unlike DownloadFile, so a request is always sent.
        /// </summary>
        public async Task<string> DownloadEmpPhoto(string attachmentContent)
        {
            {
                var result = await RestClient<byte[]>.GetByte(string.Format(ApiRoutes.Archive.DownloadEmpPhoto, Uri.EscapeDataString(attachmentContent ?? "")));
                if (result?.Item != null)
                    return Save(attachmentContent, result.Item);
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Stores a downloaded file in the device's cache folder and returns its path.
        /// </summary>
        private static string Save(string name, byte[] bytes)
        {
            var path = Path.Combine(FileSystem.CacheDirectory, string.Concat(name.Split(Path.GetInvalidFileNameChars())));
            File.WriteAllBytes(path, bytes);
            return path;
        }


    }
}
