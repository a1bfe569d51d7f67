/*
 * Small result types: ActionStatus pairs a success flag with a list of Error id and message pairs,
 * and ResetPasswordInfo carries the employee id, phone number and OTP for a password reset.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ActionStatus
    {
        public bool Status { get; set; }
        public List<Error> Errors { get; set; }
    }

    public class Error
    {
        public int Id { get; set; }
        public string Message { get; set; }
    }

    public class ResetPasswordInfo
    {
        public string EmpID { get; set; }
        public string EmpPhoneNumber { get; set; }
        public string OTP { get; set; }
        /// <summary>
        /// The password the reset sets.
        /// </summary>
        public string NewPassword { get; set; }
    }
}
