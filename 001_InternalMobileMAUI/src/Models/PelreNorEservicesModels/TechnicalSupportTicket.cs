/*
 * Serializable record of one technical support ticket, holding its description, category ids and
 * printer and network details, with navigation properties to the shared request and the two
 * category lookups. MapTechnicalSupportTicket builds a new view of any ServiceBase subtype and
 * fills it from the linked ServicesUsersRequest alone. None of the ticket's own fields are copied
 * into that view.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class TechnicalSupportTicket
    {
        public int TicketId { get; set; }
        public string TicketDescription { get; set; }
        public int MainCategoryID { get; set; }
        public int SubCategoryId { get; set; }
        public int Version { get; set; }
        public string PrinterType { get; set; }
        public string PrinterModel { get; set; }
        public string PrinterInkType { get; set; }
        public string NetworkNode { get; set; }

        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        public virtual TechnicalSupportMainCategoryLookup TechnicalSupportMainCategoryLookup { get; set; }
        public virtual TechnicalSupportSubCategoryLookup TechnicalSupportSubCategoryLookup { get; set; }

        /// <summary>
        /// A new view of type T holding the request's id, status, workflow and approval.
        /// </summary>
        public T MapTechnicalSupportTicket<T>() where T : ServiceBase, new()
        {
            // The new() constraint lets the method create the view itself, so the caller only
            // chooses the type.
            var view = new T();
            view.ProcessReqStatusLabels(ServicesUsersRequest);
            view.ProcessApprovalProfiles(ServicesUsersRequest);
            return view;
        }

    }
}
