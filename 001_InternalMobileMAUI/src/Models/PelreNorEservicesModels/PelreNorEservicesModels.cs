/*
 * Plain data holders for one-time codes, contact and device requests, serial/year keyed requests,
 * meetings, overtime, and goal and qualification scores, with no behaviour beyond storing values.
 * Each public property reads and writes its own private backing field directly, with no
 * validation, trimming or change notification, so any value a caller assigns is kept exactly as
 * given. Three request types inherit Serial and Year from DataRequest, and two list wrappers hold
 * Goal and Qualification items. Unassigned members keep the C# defaults: 0, false,
 * DateTime.MinValue, or null for strings, arrays, lists and nullable ints.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{
    /// <summary>
    /// Groups a one-time code with the employee it belongs to, an expiry time and a validity flag;
    /// none of these members checks or updates another.
    /// </summary>
    public class OTPManagement
    {
        private int iDField;

        /// <summary>
        /// The code is held as an int, so leading zeros cannot survive: a code typed as 012345 is
        /// stored and read back as 12345, and any display or comparison that needs six digits must
        /// pad it again.
        /// </summary>
        private int oTPField;

        private int empCodeField;

        /// <summary>
        /// Left unset, this is DateTime.MinValue, which is earlier than any real time, so a check
        /// against the current time treats an unset record as already expired.
        /// </summary>
        private System.DateTime expireOnField;

        /// <summary>
        /// Valid is an independent flag: it is not computed from ExpireOn, and a record can hold
        /// Valid = true with an ExpireOn in the past unless the caller sets both together.
        /// </summary>
        private bool validField;

        public int ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public int OTP
        {
            get
            {
                return this.oTPField;
            }
            set
            {
                this.oTPField = value;
            }
        }

        public int EmpCode
        {
            get
            {
                return this.empCodeField;
            }
            set
            {
                this.empCodeField = value;
            }
        }

        public System.DateTime ExpireOn
        {
            get
            {
                return this.expireOnField;
            }
            set
            {
                this.expireOnField = value;
            }
        }

        public bool Valid
        {
            get
            {
                return this.validField;
            }
            set
            {
                this.validField = value;
            }
        }
    }
    /// <summary>
    /// Header of a contact request: a numeric ID, a separate text RequestNo, the owning UserID, a
    /// creation time, a soft-delete flag, a status and a requester type.
    /// </summary>
    public class PVHeadContactRequest
    {
        private int iDField;

        /// <summary>
        /// RequestNo is a string kept apart from the int ID; nothing here derives one from the
        /// other or keeps them in step.
        /// </summary>
        private string requestNoField;

        private string userIDField;

        private System.DateTime createdField;

        private bool isDeletedField;

        /// <summary>
        /// Status is a nullable int, so "not set" (null) stays distinct from a status of 0; callers
        /// need HasValue or a null check before reading Value.
        /// </summary>
        private System.Nullable<int> statusField;

        /// <summary>
        /// RequesterType is a plain int with no range check; any integer, negative ones included,
        /// is accepted.
        /// </summary>
        private int requesterTypeField;

        public int ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public string RequestNo
        {
            get
            {
                return this.requestNoField;
            }
            set
            {
                this.requestNoField = value;
            }
        }

        public string UserID
        {
            get
            {
                return this.userIDField;
            }
            set
            {
                this.userIDField = value;
            }
        }

        public System.DateTime Created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        public bool IsDeleted
        {
            get
            {
                return this.isDeletedField;
            }
            set
            {
                this.isDeletedField = value;
            }
        }

        public System.Nullable<int> Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public int RequesterType
        {
            get
            {
                return this.requesterTypeField;
            }
            set
            {
                this.requesterTypeField = value;
            }
        }
    }
    /// <summary>
    /// Result pair for a contact request: a bool outcome plus a Message string that stays null
    /// unless assigned.
    /// </summary>
    public class PVHeadContactResult
    {
        private bool statusField;

        private string messageField;

        public bool Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }
    /// <summary>
    /// Pairs a numeric ID with a free-form Data string; the string is stored exactly as given,
    /// including null or empty.
    /// </summary>
    public class ContentModel
    {
        private int iDField;

        private string dataField;

        public int ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public string Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }
    /// <summary>
    /// Describes a device account with display name, user name, password and description; Password
    /// is an ordinary string property and is kept exactly as assigned.
    /// </summary>
    public class DeviceModel
    {
        private int iDField;

        private string fullNameField;

        private string userNameField;

        private string passwordField;

        private string descriptionField;

        public int ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public string FullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                this.fullNameField = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        public string Password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }
    /// <summary>
    /// Request shape for an external device: name, credentials, phone and a ContentID, all stored
    /// as given.
    /// </summary>
    public class ExternalDevicesRequestModel
    {
        private string deviceNameField;

        private string userNameField;

        private string passwordField;

        private string phoneField;

        /// <summary>
        /// ContentID is a plain int, not a ContentModel object; nothing here checks that it matches
        /// any ContentModel.ID, and it is 0 when unset.
        /// </summary>
        private int contentIDField;

        public string DeviceName
        {
            get
            {
                return this.deviceNameField;
            }
            set
            {
                this.deviceNameField = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        public string Password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        public string Phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }

        public int ContentID
        {
            get
            {
                return this.contentIDField;
            }
            set
            {
                this.contentIDField = value;
            }
        }
    }
    /// <summary>
    /// Base for requests keyed by the Serial and Year pair; the three subclasses below add their
    /// own fields on top of it.
    /// </summary>
    public class DataRequest
    {
        private int serialField;

        private int yearField;

        public int Serial
        {
            get
            {
                return this.serialField;
            }
            set
            {
                this.serialField = value;
            }
        }

        public int Year
        {
            get
            {
                return this.yearField;
            }
            set
            {
                this.yearField = value;
            }
        }
    }
    /// <summary>
    /// Extends DataRequest, so a MandateRequest instance also carries Serial and Year and can be
    /// passed wherever a DataRequest is expected.
    /// </summary>
    public class MandateRequest : DataRequest
    {
        /// <summary>
        /// The two side codes are strings, so numeric-looking codes keep any leading zeros, unlike
        /// the int OTP above.
        /// </summary>
        private string mainManagerSideCodeField;

        private string hRSideCodeField;

        private int departmentTypeIdField;

        private bool isUrgentField;

        public string MainManagerSideCode
        {
            get
            {
                return this.mainManagerSideCodeField;
            }
            set
            {
                this.mainManagerSideCodeField = value;
            }
        }

        public string HRSideCode
        {
            get
            {
                return this.hRSideCodeField;
            }
            set
            {
                this.hRSideCodeField = value;
            }
        }

        public int DepartmentTypeId
        {
            get
            {
                return this.departmentTypeIdField;
            }
            set
            {
                this.departmentTypeIdField = value;
            }
        }

        public bool IsUrgent
        {
            get
            {
                return this.isUrgentField;
            }
            set
            {
                this.isUrgentField = value;
            }
        }
    }
    /// <summary>
    /// The transport details travel as one XML string; this type neither parses nor checks that it
    /// is well-formed XML.
    /// </summary>
    public class TransportationDataRequest : DataRequest
    {
        private string transportationsXMLField;

        public string TransportationsXML
        {
            get
            {
                return this.transportationsXMLField;
            }
            set
            {
                this.transportationsXMLField = value;
            }
        }
    }
    /// <summary>
    /// Adds two flags to the Serial and Year pair; IsMandateUrgent is a separate value from
    /// MandateRequest.IsUrgent, and nothing here keeps the two equal.
    /// </summary>
    public class FinancialDataRequest : DataRequest
    {
        private bool isBalanceAvailableField;

        private bool isMandateUrgentField;

        public bool IsBalanceAvailable
        {
            get
            {
                return this.isBalanceAvailableField;
            }
            set
            {
                this.isBalanceAvailableField = value;
            }
        }

        public bool IsMandateUrgent
        {
            get
            {
                return this.isMandateUrgentField;
            }
            set
            {
                this.isMandateUrgentField = value;
            }
        }
    }
    /// <summary>
    /// Groups a manager's int ID, a department string and a request body held as XML text, with no
    /// parsing of either string.
    /// </summary>
    public class MandateRequestData
    {
        private int empManagerIDField;

        /// <summary>
        /// EmpManagerDepts is a single string; any list format inside it is left to whoever builds
        /// or reads it.
        /// </summary>
        private string empManagerDeptsField;

        private string requestXMLField;

        public int EmpManagerID
        {
            get
            {
                return this.empManagerIDField;
            }
            set
            {
                this.empManagerIDField = value;
            }
        }

        public string EmpManagerDepts
        {
            get
            {
                return this.empManagerDeptsField;
            }
            set
            {
                this.empManagerDeptsField = value;
            }
        }

        public string RequestXML
        {
            get
            {
                return this.requestXMLField;
            }
            set
            {
                this.requestXMLField = value;
            }
        }
    }
    /// <summary>
    /// Meeting details to be scheduled: subject, body, start and end times, location, room email
    /// and attendee list.
    /// </summary>
    public class MeetingData
    {
        private string subjectField;

        private string bodyField;

        private System.DateTime startDateField;

        /// <summary>
        /// No check ties EndDate to StartDate, so an end before the start is stored as given; an
        /// unset EndDate is DateTime.MinValue.
        /// </summary>
        private System.DateTime endDateField;

        private string locationField;

        private string roomEmailField;

        /// <summary>
        /// The setter stores the array reference it receives without copying, so later changes to
        /// that array by the caller show through this property; it is null until assigned.
        /// </summary>
        private string[] attendeesField;

        public string Subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }

        public string Body
        {
            get
            {
                return this.bodyField;
            }
            set
            {
                this.bodyField = value;
            }
        }

        public System.DateTime StartDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        public System.DateTime EndDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        public string Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        public string RoomEmail
        {
            get
            {
                return this.roomEmailField;
            }
            set
            {
                this.roomEmailField = value;
            }
        }

        public string[] Attendees
        {
            get
            {
                return this.attendeesField;
            }
            set
            {
                this.attendeesField = value;
            }
        }
    }
    /// <summary>
    /// One meeting on a room's schedule; unlike the int IDs elsewhere in this namespace, its ID is
    /// a string, and it names a single Organizer rather than an attendee list.
    /// </summary>
    public class RoomMeeting
    {
        private string iDField;

        private string subjectField;

        private System.DateTime startDateField;

        private System.DateTime endDateField;

        private string organizerField;

        private string locationField;

        public string ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public string Subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }

        public System.DateTime StartDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        public System.DateTime EndDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        public string Organizer
        {
            get
            {
                return this.organizerField;
            }
            set
            {
                this.organizerField = value;
            }
        }

        public string Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }
    }
    /// <summary>
    /// Has the same Serial and Year members as DataRequest but does not inherit from it, so an
    /// OvertimeRequest cannot be passed where a DataRequest is expected.
    /// </summary>
    public class OvertimeRequest
    {
        private int serialField;

        private int yearField;

        private string permissionSideCodeField;

        public int Serial
        {
            get
            {
                return this.serialField;
            }
            set
            {
                this.serialField = value;
            }
        }

        public int Year
        {
            get
            {
                return this.yearField;
            }
            set
            {
                this.yearField = value;
            }
        }

        public string PermissionSideCode
        {
            get
            {
                return this.permissionSideCodeField;
            }
            set
            {
                this.permissionSideCodeField = value;
            }
        }
    }
    /// <summary>
    /// Same members as MandateRequestData, but the two types share no base class or interface, so
    /// one cannot be assigned to the other; values must be copied field by field.
    /// </summary>
    public class OvertimeRequestData
    {
        private int empManagerIDField;

        private string empManagerDeptsField;

        private string requestXMLField;

        public int EmpManagerID
        {
            get
            {
                return this.empManagerIDField;
            }
            set
            {
                this.empManagerIDField = value;
            }
        }

        public string EmpManagerDepts
        {
            get
            {
                return this.empManagerDeptsField;
            }
            set
            {
                this.empManagerDeptsField = value;
            }
        }

        public string RequestXML
        {
            get
            {
                return this.requestXMLField;
            }
            set
            {
                this.requestXMLField = value;
            }
        }
    }
    /// <summary>
    /// One goal's scores: an optional serial, an ID, an actual output and an evaluation result.
    /// </summary>
    public class Goal
    {
        /// <summary>
        /// GoalSerial is nullable while ID is not, so a goal can carry an ID with no serial (null)
        /// and still tell that apart from serial 0.
        /// </summary>
        private System.Nullable<int> goalSerialField;

        private int iDField;

        /// <summary>
        /// ActualOutput and EvaluationResult are separate doubles; nothing here computes one from
        /// the other, so both must be assigned.
        /// </summary>
        private double actualOutputField;

        private double evaluationResultField;

        public System.Nullable<int> GoalSerial
        {
            get
            {
                return this.goalSerialField;
            }
            set
            {
                this.goalSerialField = value;
            }
        }

        public int ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public double ActualOutput
        {
            get
            {
                return this.actualOutputField;
            }
            set
            {
                this.actualOutputField = value;
            }
        }

        public double EvaluationResult
        {
            get
            {
                return this.evaluationResultField;
            }
            set
            {
                this.evaluationResultField = value;
            }
        }
    }
    /// <summary>
    /// Wrapper around a list of Goal items. The list starts as null, so new Goals().Goal.Add(item)
    /// throws NullReferenceException until a list is assigned.
    /// </summary>
    public class Goals
    {
        private System.Collections.Generic.List<Goal> goalField;

        /// <summary>
        /// This property has the same name as the Goal class; C# resolves each use of Goal inside
        /// this class to the property or the type from context.
        /// </summary>
        public System.Collections.Generic.List<Goal> Goal
        {
            get
            {
                return this.goalField;
            }
            set
            {
                this.goalField = value;
            }
        }
    }
    /// <summary>
    /// A qualification score row with an optional serial, ID and SubID, actual and evaluated
    /// values, a QualificationID, a weight and a PRIMARY marker.
    /// </summary>
    public class Qualification
    {
        private System.Nullable<int> qualificationSerialField;

        private int iDField;

        private int subIDField;

        private double actualOutputField;

        private double evaluationResultField;

        private int qualificationIDField;

        /// <summary>
        /// The weight is a string, not a number, so summing or comparing weights needs parsing
        /// first; a null or non-numeric value is stored as given.
        /// </summary>
        private string qualificationWieghtField;

        /// <summary>
        /// PRIMARY is a free string; no set of allowed values is enforced here.
        /// </summary>
        private string pRIMARYField;

        public System.Nullable<int> QualificationSerial
        {
            get
            {
                return this.qualificationSerialField;
            }
            set
            {
                this.qualificationSerialField = value;
            }
        }

        public int ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public int SubID
        {
            get
            {
                return this.subIDField;
            }
            set
            {
                this.subIDField = value;
            }
        }

        public double ActualOutput
        {
            get
            {
                return this.actualOutputField;
            }
            set
            {
                this.actualOutputField = value;
            }
        }

        public double EvaluationResult
        {
            get
            {
                return this.evaluationResultField;
            }
            set
            {
                this.evaluationResultField = value;
            }
        }

        public int QualificationID
        {
            get
            {
                return this.qualificationIDField;
            }
            set
            {
                this.qualificationIDField = value;
            }
        }

        public string QualificationWieght
        {
            get
            {
                return this.qualificationWieghtField;
            }
            set
            {
                this.qualificationWieghtField = value;
            }
        }

        public string PRIMARY
        {
            get
            {
                return this.pRIMARYField;
            }
            set
            {
                this.pRIMARYField = value;
            }
        }
    }
    /// <summary>
    /// Wrapper around a Qualification list; like Goals, the list starts as null and has to be
    /// assigned before items are added.
    /// </summary>
    public class QualificationsModel
    {
        private System.Collections.Generic.List<Qualification> qualificationField;

        public System.Collections.Generic.List<Qualification> Qualification
        {
            get
            {
                return this.qualificationField;
            }
            set
            {
                this.qualificationField = value;
            }
        }
    }
}
