using System;
using System.Threading.Tasks;
using InternalMobileMAUI.Models;
using Newtonsoft.Json.Linq;

namespace InternalMobileMAUI.Services
{
    public class ArchiveService : IArchiveService
    {
        public ArchiveService()
        {
           
        }

        /// <summary>
        /// Returns the link from the second client's response. When the response or its Item is
        /// null, it returns an empty string, so callers test for empty rather than null.
        /// </summary>
        public async Task<string> OpenDocumentUrlResult(string appID, string documentID, string documentURL)
        {
            var result = await BaseService.GetHttpClientAsSecondClient().GetApiObjectSecond<ResultMessage<string>>($"api/documenturl/documenturl?appid={appID}&documentid={documentID}&documenturl={documentURL}");
            if (result?.Item != null)
                return result.Item;
            else
                return string.Empty;
        }

        public async Task<string> GetAttachmentUrl(string attachmentContent)
        {
            //if the String url to attachment is not empty or null
            if (!string.IsNullOrEmpty(attachmentContent))
            {
                var result = await BaseService.GetHttpClientAsSecondClient().GetApiObjectSecond<ResultMessage<string>>($"api/close/attachmenturlresult?content={attachmentContent}");
                if (result?.Item != null)
                    return result.Item;
                else
                    return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Calls the same endpoint as GetAttachmentUrl but has no empty-input check, so a request
        /// is always sent.
        /// </summary>
        public async Task<string> GetAttachmentUrlResult(string attachmentContent)
        {
            {
                var result = await BaseService.GetHttpClientAsSecondClient()
                    .GetApiObjectSecond<ResultMessage<string>>(
                        $"api/close/attachmenturlresult?content={attachmentContent}");
                if (result?.Item != null)
                    return result.Item;
                else
                    return string.Empty;
            }
        }


    }
}
