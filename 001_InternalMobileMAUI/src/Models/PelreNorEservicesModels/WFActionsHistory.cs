/*
 * Describes one action taken in a workflow instance: who took it and in which department, at which
 * stage, when, and how long it took; only DurationStatusText computes anything.
 */
using InternalMobileMAUI.Helpers;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class WFActionsHistory
    {
        public string ActionID { get; set; }
        public string WfInstanceID { get; set; }
       

      
        public string TakenByDeptID { get; set; }
        public string TakenByDeptName { get; set; }
        public string TakenByPVID { get; set; }
        public string TakenByEmployeeName { get; set; }
        public string ActionDescription { get; set; }
        public string ActionNotes { get; set; }
        public string ActionDateTime { get; set; }
        public string StageDescription { get; set; }
        public bool isCompleted { get; set; }
        public string Icon { get; set; }
        public int Duration { get; set; }
        public string DurationStatus { get; set; }
        public string WatchIcon { get; set; }
        /// <summary>
        /// Read-only and ignores this object's own fields: it returns what
        /// CommonHelperMethods.GetText gives for the MonitoringCenterDuration key, so every
        /// instance shows the same label.
        /// </summary>
        public string DurationStatusText
        {
            get { return CommonHelperMethods.GetText(LanguageConstance.MonitoringCenterDuration); }
        }

        
    }
}
