/*
 * One history entry for a beneficiary service: the question and answer at that point, the activity
 * name, who created or changed it and when.
 */
using Newtonsoft.Json;
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class BeneficiaryLog
    {
        public string Question { get; set; }
        public string Answer { get; set; }
        public string? ModifyBy { get; set; }
        public string ActivityName { get; set; }
        public string CreatedUser { get; set; }

        public DateTime CreatedDate { get; set; }
    }
}
