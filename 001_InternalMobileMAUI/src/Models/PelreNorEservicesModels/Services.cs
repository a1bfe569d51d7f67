namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// A catalogue entry. Newtonsoft matches JSON keys against these public property names, so
    /// renaming one changes the key it binds to. That includes the underscores in ServiceName_Ar
    /// and ServiceName_En.
    /// </summary>
    public class Services
    {
        private int id;
        private int code;
        private string serviceNameAr;
        private string serviceNameEn;
        private System.Nullable<int> serviceGroupId;
        private string detailPage;
        private string draftPage;
        private string activityPath;
        private string callBackServiceUri;
        private bool runWorkflow;
        private string wfModelName;
        private System.Nullable<bool> escalationEnabled;
        private System.Nullable<int> escalationPeriodForAll;
        private System.Nullable<bool> sendingEmails;
        private System.Nullable<bool> sendingSms;
        private string createdBy;
        private System.DateTime createdOn;
        private string modifiedBy;
        private System.Nullable<System.DateTime> modifiedOn;
        private string serviceSettings;
        private System.Collections.Generic.ICollection<EscalationPeriods> escalationPeriods;
        private ServiceGroup serviceGroup;

        public int ID
        {
            set => id = value;
        }
        
        public int Code
        {
            set => code = value;
        }
        
        public string ServiceName_Ar
        {
            set => serviceNameAr = value;
        }
        
        public string ServiceName_En
        {
            set => serviceNameEn = value;
        }
        
        public System.Nullable<int> ServiceGroupID
        {
            set => serviceGroupId = value;
        }
        
        public string DetailPage
        {
            set => detailPage = value;
        }
        
        public string DraftPage
        {
            set => draftPage = value;
        }
        
        public string ActivityPath
        {
            set => activityPath = value;
        }
        
        public string CallBackServiceURI
        {
            set => callBackServiceUri = value;
        }
        
        public bool RunWorkflow
        {
            set => runWorkflow = value;
        }
        
        public string WFModelName
        {
            set => wfModelName = value;
        }
        
        /// <summary>
        /// These nullable flags keep "not set" apart from false. RunWorkflow is a plain bool and so
        /// reads false when unset.
        /// </summary>
        public System.Nullable<bool> EscalationEnabled
        {
            set => escalationEnabled = value;
        }
        
        /// <summary>
        /// A single period for the whole service, alongside the per-state EscalationPeriods rows.
        /// Nothing in this model decides which of them applies.
        /// </summary>
        public System.Nullable<int> EscalationPeriodForAll
        {
            set => escalationPeriodForAll = value;
        }
        
        public System.Nullable<bool> SendingEmails
        {
            set => sendingEmails = value;
        }
        
        public System.Nullable<bool> SendingSMS
        {
            set => sendingSms = value;
        }
        
        public string CreatedBy
        {
            set => createdBy = value;
        }
        
        public System.DateTime CreatedOn
        {
            set => createdOn = value;
        }
        
        public string ModifiedBy
        {
            set => modifiedBy = value;
        }
        
        public System.Nullable<System.DateTime> ModifiedOn
        {
            set => modifiedOn = value;
        }
        
        /// <summary>
        /// Held as a raw string. This model neither parses nor validates its contents.
        /// </summary>
        public string ServiceSettings
        {
            set => serviceSettings = value;
        }

        public virtual System.Collections.Generic.ICollection<EscalationPeriods> EscalationPeriods
        {
            set => escalationPeriods = value;
        }

        public virtual ServiceGroup ServiceGroup
        {
            set => serviceGroup = value;
        }
    }
}
