using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using InternalMobileMAUI.Models;
using Microsoft.Extensions.DependencyInjection;

namespace InternalMobileMAUI.Services
{
    /// <summary>
    /// Counts, lists and closes pending requests. The last known pending count is kept in the
    /// session under "PendingCount" for use when the list cannot be read.
    /// </summary>
    public class ZentelinService : IZentelinService
    {

        public ZentelinService()
        {
           
        }

        public async Task CloseDocumentAction(string documentId, string actionId, string typeId, bool closeValue,
            string reasonNotes)
        { 
                // The response is awaited but discarded, so the caller is not told the outcome of
                // the close.
                await BaseService
                            .GetHttpClientAsSecondClient()
                            .GetApiObjectSecond<ResultMessage<string>>(
                                $"api/close?documentID={documentId}&actionID={actionId}&typeID={typeId}&closeValue={closeValue}&reasonNotes={reasonNotes}");
         
        }


        public async Task<int> GetNumOfPendingRequests()
        {

            // The count query value is always the literal 0.
            var data = await BaseService.GetHttpClientAsSecondClient().GetApiObjectSecond<ResultMessage<List<ZentelinDocumentAction>>>($"api/generic/getopenrequestsdata?count={0}");
            
            // When the list is missing, falls back to the saved "PendingCount" value. With nothing
            // saved, it returns 0.
            if (data.Item?.Count != null)
                return data.Item.Count;
            else
            {
                if (SessionController.GetInstance().GetSerializedValue("PendingCount") != null)
                    return DataRecoveryOperations.DeSerializeExcessData<int>(SessionController.GetInstance().GetSerializedValue("PendingCount"));
                else
                    return 0;
            }
  
        }


        public async Task<Zentelin> GetSpecificRequestForNotification(string documentID, string actionID, string typeID)
        {
            var data = await BaseService.GetHttpClientAsSecondClient()
                .GetApiObjectSecond<ResultMessage<Zentelin>>(
                    $"api/FullZentelinDocuments?documentId={documentID}&actionId={actionID}&typeId={typeID}");

            return data.Item;
        }

        public async Task<IEnumerable<UserRequestModel>> GetOpenRequests(string empID,int count)
        {
            var response =  await BaseService.GetHttpClientAsSecondClient().GetApiObjectSecond<ResultMessage<List<ZentelinDocumentAction>>>($"api/generic/getopenrequestsdata?count={0}");
            
            // An empty list stores 0 under "PendingCount", so the fallback above then reports 0
            // instead of an older count. A non-empty list does not update the stored value here.
            if (response.Item.Count == 0)
            {
                SessionController.GetInstance().SaveSerializedValue("PendingCount", DataRecoveryOperations.SerializeExcessData<int>(0));
            }


            // Select is lazy, so each action is mapped to a UserRequestModel only when the caller
            // enumerates the result.
            return response.Item.Select(x=> new UserRequestModel()
            {

                DocumentId = x.DocumentID, actionId = x.ActionID, typeId = x.TypeID, docNo = x.DocNo,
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
