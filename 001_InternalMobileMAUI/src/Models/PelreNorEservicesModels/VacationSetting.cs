/*
 * Holds a vacation type and title with the windows for open vacation dates and for applying, all
 * as strings.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class VacationSetting
    {
        public int type { get; set; }
        public string title { get; set; }
        public string OpenVacationFromDate { get; set; }
        public string OpenVacationToDate { get; set; }
        public string AllowApplyFromDate { get; set; }
        public string AllowApplyToDate { get; set; }
    }
}
