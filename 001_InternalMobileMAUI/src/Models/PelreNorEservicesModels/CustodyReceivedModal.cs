/*
 * Describes a custody receipt: the employee's code and name, a received ID, and a side code with
 * its description, all stored through set-only properties.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class CustodyReceivedModal
    {
        /// <summary>
        /// Integer here, while SubstituteEmployee and VacationSelectedSubtituteEmp hold EmpCode as
        /// a string.
        /// </summary>
        private int _empCode;
        public int EmpCode
        {
            set
            {
                _empCode = value;
            }
        }

        private string _empName;
        public string EmpName
        {
            set
            {
                _empName = value;
            }
        }

        private int _receivedID;
        public int ReceivedID
        {
            set
            {
                _receivedID = value;
            }
        }

        /// <summary>
        /// Kept next to SideDescription, but the two are set independently and nothing ties them
        /// together.
        /// </summary>
        private string _sideCode;
        public string SideCode
        {
            set
            {
                _sideCode = value;
            }
        }

        private string _sideDescription;
        public string SideDescription
        {
            set
            {
                _sideDescription = value;
            }
        }
    }
}
