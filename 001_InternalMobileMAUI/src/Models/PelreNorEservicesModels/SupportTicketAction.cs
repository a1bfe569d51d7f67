namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// What an action on a support ticket (technical or management) sends: its priority, next
    /// approver, notes, statuses, reassignment and the request log.
    /// </summary>
    public class SupportTicketAction : ServiceBase
    {
        public int PriorityId { get; set; }
        public int? NextApprovalId { get; set; }
        public string ApprovalNotes { get; set; }
        public string LocalTxrStatus { get; set; }
        public string ExternalTxrStatus { get; set; }
        public bool ReassignedByTechnical { get; set; }
        public UserRequestModel UserRequestModel { get; set; }
    }
}
