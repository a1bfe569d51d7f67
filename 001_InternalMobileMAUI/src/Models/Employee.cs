/*
 * Models an employee lookup: EmployeeModel carries a setter-only status, an EmpRecord sequence in
 * data that can also be read back, and one employee's number, Arabic name and account. Each
 * EmpRecord holds a user ID, a full name and a code.
 */
using System.Collections.Generic;

namespace InternalMobileMAUI.Models
{
    public class EmployeeModel
    {
        bool _status;
        public bool status { set => _status = value; }
        IEnumerable<EmpRecord> _data;
        public IEnumerable<EmpRecord> data { get => _data; set => _data = value; }

        /// <summary>
        /// The employee's number, Arabic name and directory account.
        /// </summary>
        public string Number { get; set; }
        public string NameAr { get; set; }
        public string AccountName { get; set; }
    }

    public class EmpRecord
    {
        int userID;
        string fullName;
        string code;

        public int UserID { get => userID; set => userID = value; }
        public string FullName { get => fullName; set => fullName = value; }
        public string Code { get => code; set => code = value; }
    }
}
