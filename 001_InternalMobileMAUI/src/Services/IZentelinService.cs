/*
 * Contract for a document-action service: a count, a user's actions as UserRequestModel items, one
 * action's details, an attachment as a string, and CloseOpen with a flag and notes.
 */
using InternalMobileMAUI.Models;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services;

public interface IZentelinService
{
    Task<int> GetCountAsync();
    Task<IEnumerable<UserRequestModel>> GetZentelinDocumentActions(string empID, int count = -1);
    /// <summary>
    /// Document, action and type IDs together identify one action, and CloseOpen takes the same
    /// three.
    /// </summary>
    Task<Zentelin> GetZentelinActionDetails(string documentID, string actionID, string typeID);
    Task<string> GetZentelinAttachment(string attachmentID);
    Task CloseOpen(string userId, string documentId, string actionId, string typeId, bool closeValue, string reasonNotes);
}
