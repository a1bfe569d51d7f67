/*
 * Describes a mandate type: its name, the department code it belongs to (held as text) and an
 * active flag.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class MandateTypeLookup
    {
        public int ID { internal  get; set; }
        public string Type { internal  get; set; }
        public string DepartmentCode { internal  get; set; }
        public bool IsActive { internal  get; set; }
    }
}
