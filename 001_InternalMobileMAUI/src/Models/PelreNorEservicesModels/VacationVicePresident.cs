/*
 * Pairs a vice president's name with a side code.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class VacationVicePresident
    {
        public string VicePresidentName { get; set; }
        public string SideCode { get; set; }
    }
}
