/*
 * Describes one service: its code, two name strings, group, pages, workflow and callback settings,
 * escalation and notification flags, audit fields and a settings string, with its
 * EscalationPeriods and ServiceGroup attached. Each property is a plain get and set over a private
 * field, with no checks or derived values, so whatever a caller assigns is what a reader gets
 * back. ServiceGroupID and ServiceGroup are stored apart and are not kept in step.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Services
    {
        private int id;
        private int code;
        private string serviceNameAr;
        private string serviceNameEn;
        /// <summary>
        /// Nullable so a service can belong to no group; when it has no value, the ServiceGroup
        /// reference is not cleared by this class.
        /// </summary>
        private System.Nullable<int> serviceGroupId;
        private string detailPage;
        private string draftPage;
        private string activityPath;
        private string callBackServiceUri;
        /// <summary>
        /// A plain bool defaults to false, so a new service does not run a workflow until set;
        /// WFModelName is stored whether or not this is true.
        /// </summary>
        private bool runWorkflow;
        private string wfModelName;
        /// <summary>
        /// Three states: true, false, or no value; a reader must decide how to treat a missing
        /// value, since nothing here falls back to false.
        /// </summary>
        private System.Nullable<bool> escalationEnabled;
        /// <summary>
        /// Held alongside the EscalationPeriods collection; nothing here picks which one applies
        /// when both are set.
        /// </summary>
        private System.Nullable<int> escalationPeriodForAll;
        /// <summary>
        /// SendingEmails and SendingSMS are nullable like EscalationEnabled, so no value is
        /// distinct from false.
        /// </summary>
        private System.Nullable<bool> sendingEmails;
        private System.Nullable<bool> sendingSms;
        private string createdBy;
        /// <summary>
        /// Unset, this stays at DateTime.MinValue, while ModifiedOn stays null.
        /// </summary>
        private System.DateTime createdOn;
        private string modifiedBy;
        private System.Nullable<System.DateTime> modifiedOn;
        /// <summary>
        /// Kept as raw text; nothing in this class parses or validates its content.
        /// </summary>
        private string serviceSettings;
        private System.Collections.Generic.ICollection<EscalationPeriods> escalationPeriods;
        private ServiceGroup serviceGroup;

        public int ID
        {
            get => id;
            set => id = value;
        }
        
        public int Code
        {
            get => code;
            set => code = value;
        }
        
        public string ServiceName_Ar
        {
            get => serviceNameAr;
            set => serviceNameAr = value;
        }
        
        public string ServiceName_En
        {
            get => serviceNameEn;
            set => serviceNameEn = value;
        }
        
        public System.Nullable<int> ServiceGroupID
        {
            get => serviceGroupId;
            set => serviceGroupId = value;
        }
        
        public string DetailPage
        {
            get => detailPage;
            set => detailPage = value;
        }
        
        public string DraftPage
        {
            get => draftPage;
            set => draftPage = value;
        }
        
        public string ActivityPath
        {
            get => activityPath;
            set => activityPath = value;
        }
        
        public string CallBackServiceURI
        {
            get => callBackServiceUri;
            set => callBackServiceUri = value;
        }
        
        public bool RunWorkflow
        {
            get => runWorkflow;
            set => runWorkflow = value;
        }
        
        public string WFModelName
        {
            get => wfModelName;
            set => wfModelName = value;
        }
        
        public System.Nullable<bool> EscalationEnabled
        {
            get => escalationEnabled;
            set => escalationEnabled = value;
        }
        
        public System.Nullable<int> EscalationPeriodForAll
        {
            get => escalationPeriodForAll;
            set => escalationPeriodForAll = value;
        }
        
        public System.Nullable<bool> SendingEmails
        {
            get => sendingEmails;
            set => sendingEmails = value;
        }
        
        public System.Nullable<bool> SendingSMS
        {
            get => sendingSms;
            set => sendingSms = value;
        }
        
        public string CreatedBy
        {
            get => createdBy;
            set => createdBy = value;
        }
        
        public System.DateTime CreatedOn
        {
            get => createdOn;
            set => createdOn = value;
        }
        
        public string ModifiedBy
        {
            get => modifiedBy;
            set => modifiedBy = value;
        }
        
        public System.Nullable<System.DateTime> ModifiedOn
        {
            get => modifiedOn;
            set => modifiedOn = value;
        }
        
        public string ServiceSettings
        {
            get => serviceSettings;
            set => serviceSettings = value;
        }

        /// <summary>
        /// Stored by reference as given, possibly null; adding to it does not set each entry's
        /// ServiceId or Services reference.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<EscalationPeriods> EscalationPeriods
        {
            get => escalationPeriods;
            set => escalationPeriods = value;
        }

        public virtual ServiceGroup ServiceGroup
        {
            get => serviceGroup;
            set => serviceGroup = value;
        }
    }
}
