/*
 * Vacation and status numbers from a submission, both strings, plus an error message.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class VacationSubmissionResult
    {
        public string vacationNumber { get; set; }
        public string statusNumber { get; set; }
        public string ErrMsg { get; set; }
    }
}
