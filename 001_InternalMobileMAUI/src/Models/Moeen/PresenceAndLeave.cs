/*
 * Holds one presence record with no logic of its own; TransactionDate is kept as a string, so
 * nothing here parses or checks it.
 */
namespace InternalMobileMAUI.Models.Moeen
{
    public class PresenceAndLeave
    {
        public long ID { get; set; }


        public int UserId { get; set; }


        public string RequestViewableID { get; set; }


        public string EmployeeName { get; set; }


        public bool IsIn { get; set; }


        public string TransactionDate { get; set; }
    }
}
