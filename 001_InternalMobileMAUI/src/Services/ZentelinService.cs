using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Settings;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Services
{
    /// <summary>
    /// Counts, lists and closes pending requests. The last known pending count is kept in
    /// Preferences under "PendingCount" for use when the list cannot be read.
    /// </summary>
    public class ZentelinService : IZentelinService
    {

        public ZentelinService()
        {
           
        }

        public async Task CloseOpen(string userId, string documentId, string actionId, string typeId, bool closeValue,
            string reasonNotes)
        { 
                // A refusal faults the task, so the caller is told the outcome of the close.
                var result = await RestClient<string>.Post(ApiRoutes.Zentelin.CloseOpen, new { userId, documentId, actionId, typeId, closeValue, reasonNotes });
                if (result?.IsSucceed != true)
                    throw new HttpRequestException(result?.Message ?? AppResources.OpreationFail);
         
        }


        public async Task<int> GetCountAsync()
        {

            var data = await RestClient<List<ZentelinDocumentAction>>.Get(string.Format(ApiRoutes.Zentelin.DocumentActions, Setting.UserPV));
            
            // When the list is missing, falls back to the saved "PendingCount" value. With nothing
            // saved, it returns 0.
            if (data?.Item?.Count != null)
                return data.Item.Count;
            else
            {
                if (Preferences.Get("PendingCount", null) != null)
                    return JsonConvert.DeserializeObject<int>(Preferences.Get("PendingCount", null));
                else
                    return 0;
            }
  
        }


        public async Task<Zentelin> GetZentelinActionDetails(string documentID, string actionID, string typeID)
        {
            var data = await RestClient<Zentelin>.Get(string.Format(ApiRoutes.Zentelin.ActionDetails, documentID, actionID, typeID));

            return data?.Item;
        }

        public async Task<string> GetZentelinAttachment(string attachmentID)
        {
            var data = await RestClient<string>.Get(string.Format(ApiRoutes.Zentelin.Attachment, attachmentID));
            return data?.Item;
        }

        /// <summary>
        /// count -1 takes every action; otherwise the first count.
        /// </summary>
        public async Task<IEnumerable<UserRequestModel>> GetZentelinDocumentActions(string empID,int count = -1)
        {
            var response =  await RestClient<List<ZentelinDocumentAction>>.Get(string.Format(ApiRoutes.Zentelin.DocumentActions, empID));
            // No list: nothing to show, and the saved count stays for the fallback above.
            if (response?.Item == null)
                return [];
            
            // The count of the list is kept under "PendingCount" for the fallback above.
            Preferences.Set("PendingCount", JsonConvert.SerializeObject(response.Item.Count));


            // Select is lazy, so each action is mapped to a UserRequestModel only when the caller
            // enumerates the result.
            return response.Item.Take(count < 0 ? int.MaxValue : count).Select(x=> new UserRequestModel()
            {

                ServiceTypeID = 26, DocumentId = x.DocumentID, actionId = x.ActionID, typeId = x.TypeID, docNo = x.DocNo,
                docRef = x.DocRef,
                docType = x.DocType, createdDateTime = x.CreatedDateTime, docInfo = x.DocInfo,
                confidentialityDegreeNameEnglish = x.ConfidentialityDegreeNameEnglish,
                confidentialityDegreeNameArabic = x.ConfidentialityDegreeNameArabic,officialName=x.OfficialName,
                officialNameArabic = x.OfficialNameArabic,
                sourceName = x.SourceName,
                sourceNameA = x.SourceNameA,
                requestEN = x.RequestEN,
                requestA = x.RequestA,AssignmentLength = x.AssignmentLength,UnitName = x.UnitName,UnitNameA = x.UnitNameA

            });
        }
    }
}
