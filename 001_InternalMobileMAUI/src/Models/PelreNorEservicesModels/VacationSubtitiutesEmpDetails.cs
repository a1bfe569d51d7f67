/*
 * Groups a list of substitute employees under one department side, given by its code and
 * description.
 */
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class VacationSubtitiutesEmpDetails
    {
        public string DepartmentSideCode { get; set; }
        public string DepartmentSideDesc { get; set; }
        public List<SubstituteEmployee> SubstituteEmpList { get; set; }
    }
}
