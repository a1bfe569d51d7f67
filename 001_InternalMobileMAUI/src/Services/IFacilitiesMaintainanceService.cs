/*
 * Maintenance request contract: create, reassign, act on, cancel drafts and read details by
 * request number, where details come back as a raw JObject; faulty-type lookups return
 * IdValueModel items.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using Newtonsoft.Json.Linq;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.Services;

public interface IFacilitiesMaintainanceService
{
    Task<ResultMessage<string>> NewRequest(ServicesRequestMessage request);
    Task<ResultMessage<bool>> ReAssign(ServicesRequestMessage request);
    Task<ResultMessage<string>> DoAction(ServicesRequestMessage request);
    Task<ResultMessage<string>> CancelDraft(string requestNum);
    Task<ResultMessage<JObject>> GetDetails(string requestNum);
    Task<ObservableCollection<IdValueModel>> GetFaultyTypeLookups();
}
