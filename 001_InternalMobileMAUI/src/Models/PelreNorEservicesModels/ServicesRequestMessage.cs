using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ServicesRequestMessage
    {
        public ServicesRequestMessage()
        {
        }

        /// <summary>
        /// A support request for a service and sub-service, with its description.
        /// </summary>
        public ServicesRequestMessage(string serviceId, string subServiceName, string subServiceId, string description, string serviceTypeId)
        {
            ServiceId = serviceId;
            SubServiceName = subServiceName;
            SubServiceId = subServiceId;
            MessageBody = description;
            RequestType = serviceTypeId;
        }

        public ServicesRequestMessage(IdValueModel service, string subServiceName, string subServiceId, string description, string serviceTypeId)
            : this(service?.Id, subServiceName, subServiceId, description, serviceTypeId)
        {
        }

        /// <summary>
        /// A message about a vacation (number transNo) to its workflow, mailed to email.
        /// </summary>
        public ServicesRequestMessage(string transNo, string workflowRequestId, string email, string messageBody, string action, string requestType)
        {
            TransNo = transNo;
            WorkflowRequestId = workflowRequestId;
            Email = email;
            MessageBody = messageBody;
            Action = action;
            RequestType = requestType;
        }

        public WFBaseData wfData { get; set; }
        public string RequestNumber { get; set; }
        public string Source { get; set; }
        public string Project { get; set; }
        public string ActivityName { get; set; }

        /// <summary>
        /// Typed as object, so it can carry any request shape.
        /// </summary>
        public object RequestInfo { get; set; }

        public List<Attachment> Attachments { get; set; }

        #region Joined Names
        /// <summary>
        /// RequestId and RequestID are RequestNumber; Command and Action are ActivityName; Data is
        /// RequestInfo; Attach is Attachments.
        /// </summary>
        [JsonIgnore]
        public string RequestId { get => RequestNumber; set => RequestNumber = value; }
        [JsonIgnore]
        public string RequestID { get => RequestNumber; set => RequestNumber = value; }
        [JsonIgnore]
        public string Command { get => ActivityName; set => ActivityName = value; }
        [JsonIgnore]
        public string Action { get => ActivityName; set => ActivityName = value; }
        [JsonIgnore]
        public object Data { get => RequestInfo; set => RequestInfo = value; }
        [JsonIgnore]
        public List<Attachment> Attach { get => Attachments; set => Attachments = value; }
        #endregion

        #region Task Action
        /// <summary>
        /// The task acted on, by whom, and the notes given.
        /// </summary>
        public string TaskId { get; set; }
        public string UserTaskId { get; set; }
        public int UserId { get; set; }
        public string Notes { get; set; }
        public string taskNote { get; set; }
        public string feildId { get; set; }
        public string ProcessName { get; set; }
        public string RequestStatus { get; set; }
        public string MessageContent { get; set; }
        public List<ProcessAction> ProcessActions { get; set; }
        public VacationModel Vacation { get; set; }
        #endregion

        #region Notification
        /// <summary>
        /// The mail or notification the request sends.
        /// </summary>
        public string TransNo { get; set; }
        public string RequestType { get; set; }
        public string WorkflowRequestId { get; set; }
        public string Email { get; set; }
        public string Language { get; set; }
        public string ProfessionNo { get; set; }
        public string MessageBody { get; set; }
        public bool IsResent { get; set; }
        public string ServiceId { get; set; }
        public string SubServiceName { get; set; }
        public string SubServiceId { get; set; }
        #endregion

        #region Service Form
        /// <summary>
        /// The form a service workflow receives.
        /// </summary>
        public string Title { get; set; }
        public string WorkFlow_ID { get; set; }
        public string ServiceCode { get; set; }
        public string Texts { get; set; }
        public int SavedRequest { get; set; }
        public bool OnlyAdvanceHold { get; set; }
        public string LastSignInDateTime { get; set; }
        public string ApprovedSalary { get; set; }
        public string SelectedOption { get; set; }
        public string Reasons { get; set; }
        public string ManagerComment { get; set; }
        #endregion

        #region Record
        /// <summary>
        /// Who created and changed the record, when and from where.
        /// </summary>
        public int CreatorUserCode { get; set; }
        public string InsertDate { get; set; }
        public int InsertUser { get; set; }
        public string LastModifyDate { get; set; }
        public int? LastModifyUser { get; set; }
        public string IpForInsert { get; set; }
        public string IpForModify { get; set; }
        public string RequestCode { get; set; }
        #endregion

        #region Confirmation
        /// <summary>
        /// A confirmation shown to the user: its text, button texts and what Accept does.
        /// </summary>
        public string Content { get; set; }
        public string AcceptButtonText { get; set; }
        public string CancelButtonText { get; set; }
        [JsonIgnore]
        public System.Action Submit { get; set; }
        #endregion
    }

    /// <summary>
    /// One action taken on a workflow task.
    /// </summary>
    public class ProcessAction
    {
        public int ActionId { get; set; }
        public int TaskId { get; set; }
        public string SenderId { get; set; }
    }
}
