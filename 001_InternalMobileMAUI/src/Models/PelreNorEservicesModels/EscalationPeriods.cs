/*
 * Describes an escalation period in days for one service and workflow state, with an enabled flag
 * and a reference to the related Services object, all assigned through setter-only properties.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class EscalationPeriods
    {
        private int id;
        private int serviceId;
        private string wfState;
        private int escalationPeriodInDays;
        private bool enabled;
        private Services services;

        public int ID
        {
            set => id = value;
        }
        
        public int ServiceId
        {
            set => serviceId = value;
        }
        
        public string WfState
        {
            set => wfState = value;
        }
        
        public int EscalationPeriodInDays
        {
            set => escalationPeriodInDays = value;
        }
        
        public bool Enabled
        {
            set => enabled = value;
        }
        
        /// <summary>
        /// Nothing here ties this reference to ServiceId, so the caller must keep the two matching.
        /// </summary>
        public virtual Services Services
        {
            set => services = value;
        }
    }
}
