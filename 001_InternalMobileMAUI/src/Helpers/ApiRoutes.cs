namespace InternalMobileMAUI.Helpers
{
    /// <summary>
    /// Central table of server paths. Relative entries are resolved against the HttpClient base
    /// address, while entries starting with https are used as they are. The {n} slots are
    /// composite-format placeholders for string.Format. string.Format does no URL escaping, so free
    /// text such as names, search terms or document URLs must be escaped by the caller first. A
    /// null argument formats as an empty value rather than failing. DateTime arguments such as
    /// startDate follow the current culture unless the caller formats them explicitly. Group names
    /// do not always match the path prefix: AttendanceAndLeave calls FingerPrint/, Notification
    /// calls UserInfo/, and User also calls ExtServices/ and UserRequest/. Search by path when
    /// locating an endpoint.
    /// </summary>
    public class ApiRoutes
    {
        /// <summary>
        /// Absolute address, so it does not depend on the client's base address. It is only usable
        /// with a client call that accepts full URLs.
        /// </summary>
        public const string Token = "https://gateway.example/gateway/inbound";

        /*****************************/
        public class ManagementSupport
        {
            /// <summary> 
            ///Add new request
            /// </summary>
            public const string Add = "ManagementSupport/SendRequest";

            /// <summary>
            ///Insert Comment
            /// </summary>
            public const string AddComment = "ManagementSupport/AddComment";

            /// <summary>
            /// ReAssign
            /// </summary>
            public const string ReAssign = "ManagementSupport/ReAssign";

            /// <summary> 
            ///Cancel
            /// </summary>
            public const string Cancel = "ManagementSupport/CancelReject";

            /// <summary> 
            ///GET Main Categories
            /// </summary>
            public const string GetMainCategories = "ManagementSupport/GetMainCategory";

            /// <summary> 
            /// GET Sub Category
            /// </summary>
            public const string GetSubCategories = "ManagementSupport/GetSubCategory?mainCategoryId={0}";

            /// <summary>
            /// GET Request Details
            /// </summary>
            public const string GetRequestDetails = "ManagementSupport/GetRequestDetails?requestNumber={0}";

            /// <summary>
            /// returns true if user has any draft in management support
            /// </summary>
            public const string CheckIfHasDraft = "ManagementSupport/CheckifHasDraft";

            /// <summary>
            /// Get Employees for managements hierarchy
            /// </summary>
            public const string GetEmployeesForManagerHierarchy = "ManagementSupport/GetEmployeesForManagerHierarchy?empId={0}&name={1}";

            /// <summary>
            /// GetDepartmenTransferSearch
            /// </summary>
            public const string GetDepartmenTransferSearch = "ManagementSupport/GetDepartmenTransferSearch?sidecode={0}&sideName={1}&searchType={2}";
        }

        /*****************************/
        public class TaskRequestUri
        {
            /// <summary>
            /// Add new Task request
            /// </summary>
            public const string Add = "Task/addRequest";
            /// <summary>
            /// Update Task
            /// </summary>
            public const string UpdateTask = "Task/updateTask";
            /// <summary>
            /// Do Approval Action
            /// </summary>
            public const string DoApprovalAction = "Task/doApprovalAction";
            /// <summary>
            /// GET Task Importancy
            /// </summary>
            public const string GetTaskImportancy = "Task/getTaskImportancy";

            /// <summary> 
            /// GET Main Categories
            /// </summary>
            public const string GetMainCategories = "Task/getCategories";

            /// <summary>
            /// GET Sub Category
            /// </summary>
            public const string GetSubCategories = "Task/getSubCategories?categoryID={0}";

            /// <summary>
            ///MapTosubTaskCategory request
            /// </summary>
            public const string MapTosubTaskCategory = "Task/mapTosubTaskCategory";

            /// <summary>
            ///GetTask Details
            /// </summary>
            public const string GetTask = "Task/getTask?requestViewableNumber={0}&empID={1}";


        }

        /*****************************/
        public struct Archive
        {
            /// <summary>
            /// to get support attachment by appid , documentid, doucment url
            /// </summary>
            public const string DownloadFile = "Archive/DownloadFile?appID={0}&documentID={1}&documentURL={2}";

            /// <summary>
            /// get support attachment
            /// </summary>
            public const string DownloadFile_techSupport = "Archive/DownloadTechnicalSupport?attachmentContent={0}";

            /// <summary>
            /// get employee photo
            /// </summary>
            public const string DownloadEmpPhoto = "Archive/DownloadEmpPhoto?attachmentContent={0}";

        }

        /*****************************/
        public struct AttendanceAndLeave
        {
            /// <summary>
            /// Add FingerPrint Attendance and Leave
            /// </summary>
            public const string Add = "FingerPrint/AddUserFPTransaction?isIn={0}";

            /// <summary>
            /// Unlike Add, which needs its isIn slot formatted, this takes no arguments and can be
            /// passed to the client as is. A bool formats as True or False.
            /// </summary>
            public const string Get = "FingerPrint/GetUserFPTransaction";

        }

        /*****************************/
        public struct Zentelin
        {
            /// <summary>
            /// The Zentelin read routes carry their ids in the query string. A null id still formats,
            /// sending an empty empID value instead of throwing.
            /// </summary>
            public const string DocumentActions = "ZentelinMobileApp/GetZentelinDocumentActions?empID={0}";


            /// <summary>
            /// The three slots are filled by position: documentId, actionId, typeId. Arguments
            /// passed in another order still format without error but are sent under the wrong
            /// names.
            /// </summary>
            public const string ActionDetails = "ZentelinMobileApp/GetZentelinActionDetails?documentId={0}&actionId={1}&typeId={2}";

            /// <summary>
            /// Only the attachment id is sent, so the attachment is fetched without any document or
            /// action id.
            /// </summary>
            public const string Attachment = "ZentelinMobileApp/GetZentelinAttachment?attachmentId={0}";

            /// <summary>
            /// No slots, so any data this action needs can only travel in a request body.
            /// </summary>
            public const string CloseOpen = "ZentelinMobileApp/CloseOpenZentelinAction";


        }
        /*****************************/
        public struct FingerPrint
        {
            /// <summary>
            /// Get Approved FingerPrint for Requester => /api/FingerPrint/GetApprovedFingerPrintForRequester
            /// </summary>
            public const string GetApproved = "FingerPrint/GetApprovedFingerPrintForRequester?createdbypvid={0}";

            /// <summary>
            /// Add FingerPrint request
            /// </summary>
            public const string Add = "FingerPrint/Add";
            /// <summary>
            /// Do Approval Action
            /// </summary>
            public const string DoApprovalAction = "FingerPrint/DoAction";
            /// <summary>
            /// Send a Request
            /// </summary>
            public const string SendApprovalAction = "FingerPrint/SendRequest";

            /// <summary>
            /// Do Approval Action for Main Manager
            /// </summary>
            public const string DoApprovalAction_MManager = "FingerPrint/DoActionMainManager";
            /// <summary>
            /// ContinueDraftRequest request
            /// </summary>
            public const string ContinueDraftRequest = "FingerPrint/SendRequest";

            /// <summary>
            /// Get Request Details
            /// </summary>
            public const string GetDetails = "FingerPrint/GetRequestDetails?requestNumber={0}&checkMilestone={1}";

            /// <summary>
            ///Cancel & Reject request
            /// </summary>
            public const string Cancel = "FingerPrint/CancelReject";
            /// <summary>
            ///CheckIfHasDraft request
            /// </summary>
            public const string CheckIfHasDraft = "FingerPrint/CheckifHasDraft";

            /// <summary>
            ///GetAllowedDates request
            /// </summary>
            public const string GetAllowedDates = "FingerPrint/getAllowedDates";
        }

        /*****************************/
        public struct Leave
        {
            /// <summary>
            /// GET Leaves Types
            /// </summary>
            public const string GetTypes = "Leave/getLeavesTypes";
            /// <summary>
            /// GET Leave Details
            /// </summary>
            public const string GetDetails = "Leave/GetLeaveDetails?requestNumber={0}";

            /// <summary>
            /// GET GetCountsThatExceed7DaysAgo
            /// </summary>
            public const string GetCountsThatExceed7DaysAgo = "Leave/getLeavesCountsThatExceed7DaysAgo?empPVID={0}";


            /// <summary>
            ///Add new Leave request
            /// </summary>
            public const string Add = "Leave/addLeave";
            /// <summary>
            /// Do Approval Action
            /// </summary>
            public const string DoApprovalAction = "Leave/doApprovalAction";
            /// <summary>
            /// ContinueDraftRequest request
            /// </summary>
            public const string ContinueDraftRequest = "Leave/continueDraftLeaveRequest?requestViewableNumber={0}&leaveType={1}&leaveStartDateString={2}";
            /// <summary>
            ///CancelLeaveRequest request
            /// </summary>
            public const string Cancel = "Leave/cancelLeaveRequest?requestViewableNumber={0}";

            /// <summary>
            ///GetAllowedDates request
            /// </summary>
            public const string GetAllowedDates = "Leave/getAllowedDates";
        }

        /*****************************/

        public struct Moeen
        {

            /// <summary>
            /// The department id is the only filter sent. Formatting 12 gives deptID=12, and
            /// formatting null gives an empty deptID.
            /// </summary>
            public const string PresenceAndLeaveGetAll = "Moeen/PresenceAndLeaveGetAll?deptID={0}";

            /// <summary>
            /// Both id and action travel in the query string. string.Format uses ToString, so an
            /// enum passed as action is sent by member name, not by number.
            /// </summary>
            public const string PresenceAndLeaveDoAction = "Moeen/PresenceAndLeaveDoAction?id={0}&action={1}";
        }

        /*****************************/
        public struct T3amim
        {
            /// <summary>
            /// Paged route where {0} is the page and {1} the page size. Formatting (2, 20) yields
            /// page=2&amp;pageSize=20.
            /// </summary>
            public const string Tamim_Get = "PortalIntegration/GetTamims?page={0}&pageSize={1}";
            /// <summary>
            /// The id goes into the path, not the query string. An id containing '/' or '?' changes
            /// the requested route unless it is escaped first.
            /// </summary>
            public const string Tamim_Details = "PortalIntegration/GetTamimDetails/{0}";
        }

        /*****************************/
        public struct Notification
        {
            /// <summary>
            /// No slots, so the notification to mark can only be identified in a request body.
            /// </summary>
            public const string MarkAsRead = "UserInfo/MarkAsRead";
            /// <summary>
            /// Deletion maps to UserInfo/DeleteNotification even though the member is named
            /// MarkAsDelete.
            /// </summary>
            public const string MarkAsDelete = "UserInfo/DeleteNotification";
            /// <summary>
            /// Formatting (17, false) gives userId=17&amp;readStatus=False, because a bool formats
            /// with a capital first letter.
            /// </summary>
            public const string GetUserNotifications = "UserInfo/GetUserNotifications?userId={0}&readStatus={1}";
            /// <summary>
            /// Read one notification (its id encrypted), with the request it tells of.
            /// </summary>
            public const string GetNotification = "UserInfo/GetNotification?id={0}";

        }

        /*****************************/
        public struct User
        {

            /// <summary>
            /// Get User Info by id
            /// </summary>
            public const string GetUserInfoById = "UserInfo/getUserInfo?userPvID={0}";
            /// <summary>
            /// Get User Info for me
            /// </summary>
            public const string GetUserInfo = "UserInfo/getMyInfo";

            /// <summary>
            /// Get User Info for me (with Claims)
            /// </summary>
            public const string GetUserInfoWithClaims = "UserInfo/getMyInfoWithClaims";

            /// <summary>
            /// Check and Load Register Device
            /// </summary>
            public const string CheckAddUserDevice = "UserInfo/CheckAddUserDevice";

            /// <summary>
            /// Update Firebase token
            /// </summary>
            public const string SetFirebaseToken = "UserInfo/SetFirebaseToken";

            /// <summary>
            /// Get Registered Devices
            /// </summary>
            public const string GetAllDevices = "UserInfo/GetAllDevices?userPv={0}&isDeleted={1}";

            /// <summary>
            /// add user attendnce
            /// </summary>
            public const string AddUserAttendance = "UserInfo/AddUserAttendance";


            /// <summary>
            /// Get all user attendances
            /// </summary>
            public const string GetAllAttendances = "UserInfo/GetAllAttendances?userPv={0}";

            /// <summary>
            /// ResetPwdCheckUser
            /// </summary>
            public const string ResetPwdCheckUser = "ExtServices/SendOTP";

            /// <summary>
            /// ResetPwd
            /// </summary>
            public const string ResetPwd = "ExtServices/CheckOTP";

            /// <summary>
            /// get user requests
            /// </summary>
            public const string GetMyRequests = "UserRequest/getMyRequests?pageCount={0}&pageSize={1}";

            /// <summary>
            /// get user request details
            /// </summary>
            public const string GetRequest = "UserRequest/getUserRequest?requestViewableNumber={0}";

            /// <summary>
            /// switch the user's role: manager (True) or employee (False)
            /// </summary>
            public const string ChangeUserRole = "UserInfo/ChangeUserRole?isManager={0}";

        }


        /*****************************/
        internal struct FacilitiesManintainance
        {

            /// <summary>
            /// Facilities Maintenance => Get Faulty Type Lookups
            /// </summary>
            public const string GetFaultyTypeLookups = "FacilitiesMaintenance/GetFaultyTypeLookups";

            /// <summary>
            /// Facilities Maintenance => New Request
            /// </summary>
            public const string NewRequest = "FacilitiesMaintenance/NewRequest";

            /// <summary>
            /// Facilities Maintenance => Get Details
            /// </summary>
            public const string GetDetails = "FacilitiesMaintenance/GetDetails?requestNum={0}";

            /// <summary>
            /// Facilities Maintenance => Reassign
            /// </summary>
            public const string ReAssign = "FacilitiesMaintenance/ReAssign";

            /// <summary>
            /// Facilities Maintenance => DoAction
            /// </summary>
            public const string DoAction = "FacilitiesMaintenance/DoAction";

            /// <summary>
            /// Facilities Maintenance => CancelDraft
            /// </summary>
            public const string CancelDraft = "FacilitiesMaintenance/CancelDraft?requestNum={0}";
        }

        /// <summary>
        /// Internal like FacilitiesManintainance, so visible only inside this assembly, while the
        /// other groups are public. CheckCertificate needs two ids in order, id then requestId. The
        /// other entries take a single requestId or requestNum, or none.
        /// </summary>
        internal struct SalaryCertification
        {

            /// <summary>
            /// Salary Certification => New Request
            /// </summary>
            public const string NewRequest = "SalaryCertification/NewRequest";

            /// <summary>
            /// Salary Certification => DoAction
            /// </summary>
            public const string DoAction = "SalaryCertification/DoAction";

            /// <summary>
            /// Salary Certification => CancelDraft
            /// </summary>
            public const string CancelDraft = "SalaryCertification/CancelDraft?requestNum={0}";

            /// <summary>
            /// Salary Certification => CheckCertificate
            /// </summary>
            public const string CheckCertificate = "SalaryCertification/GetData?id={0}&requestId={1}";

            /// <summary>
            /// Salary Certification => Get Details
            /// </summary>
            public const string GetDetails = "SalaryCertification/GetDetails?requestId={0}";

            /// <summary>
            /// Salary Certification => Get Report
            /// </summary>
            public const string GetReport = "SalaryCertification/GetReport?requestId={0}";
        }


        /*****************************/
        public struct TechnicalSupport
        {
            /// <summary> 
            ///Add new request
            /// </summary>
            public const string Add = "TechnicalSupport/SendRequest";

            /// <summary>
            ///Insert Comment
            /// </summary>
            public const string AddComment = "TechnicalSupport/AddComment";

            /// <summary> 
            /// ReAssign
            /// </summary>
            public const string ReAssign = "TechnicalSupport/ReAssign";

            /// <summary> 
            ///Cancel
            /// </summary>
            public const string Cancel = "TechnicalSupport/CancelReject";

            /// <summary> 
            ///GET Main Categories
            /// </summary>
            public const string GetMainCategories = "TechnicalSupport/GetMainCategory?requestNumber";

            /// <summary> 
            /// GET Sub Category
            /// </summary>
            public const string GetSubCategories = "TechnicalSupport/GetSubCategory?mainCategoryId={0}";


            /// <summary> 
            ///Get Employees For Manager Hierarchy
            /// </summary>
            public const string GetEmployeesForManagerHierarchy = "TechnicalSupport/GetEmployeesForManagerHierarchy?empId={0}&name=";

            /// <summary>
            /// GET Request Details
            /// </summary>
            public const string GetDetails = "TechnicalSupport/GetRequestDetails?requestNumber={0}";

            /// <summary>
            /// returns true if user has any draft in technical support
            /// </summary>
            public const string CheckIfHasDraft = "TechnicalSupport/CheckifHasDraft";
        }
        /*****************************/
        public struct VerificationCode
        {
            /// <summary>
            /// Absolute URL on a host separate from the relative routes, so changes to the client
            /// base address leave it unaffected.
            /// </summary>
            public const string SendCode = "https://external.example/api/Landing/Account/Code/Send";

            /// <summary>
            /// Same host and path stem as SendCode, so moving the host means changing both entries
            /// together.
            /// </summary>
            public const string VerifyCode = "https://external.example/api/Landing/Account/Code/Verify";
        }
        /*****************************/
        public struct VersionControl
        {
            /// <summary>
            /// Check CurrentVersion
            /// </summary>
            public const string CurrentVersion = "https://external.example/api/VersionControl/GetCurrentVersion/{0}";

            /// <summary>
            /// Get all blocked versions
            /// </summary>
            public const string GetAllBlocked = "https://external.example/api/VersionControl/GetAllBlocked/{0}";

            /// <summary>
            /// Check if version is blocked
            /// </summary>
            public const string IsBlocked = "https://external.example/api/VersionControl/CheckIsBlocked/{0}?Version={1}";

            /// <summary>
            /// Check if use OTP
            /// </summary>
            public const string IsUseOTP = "https://external.example/api/VersionControl/IsUseOTP/InternalApp";
        }

        /// <summary>
        /// GetMyTasks pages with pageCount and pageSize, the same names as User.GetMyRequests,
        /// whereas T3amim uses page. Formatting (1, 10) gives pageCount=1&amp;pageSize=10.
        /// Guid.ToString() gives hyphenated hex digits, so a wfInstanceGuid needs no escaping.
        /// </summary>
        public struct WorkFlow
        {
            /// <summary>
            /// get User tasks
            /// </summary>
            public const string GetMyTasks = "WorkFlow/getMyTasks?pageCount={0}&pageSize={1}";

            /// <summary>
            /// get User tasks Count
            /// </summary>
            public const string GetMyTasksCount = "WorkFlow/getMyTotalTasks";

            /// <summary>
            /// get approvals history
            /// </summary>
            public const string GetApprovalsHistory = "WorkFlow/getApprovalsHistory?wfInstanceGuid={0}";

        }

        /*****************************/
        public struct Vacation
        {

            /// <summary>
            /// Reached as ApiRoutes.Vacation.Cancelation. Only GETCANCELREQUESTDETAILS has a slot;
            /// the other entries take no query arguments.
            /// </summary>
            public struct Cancelation
            {
                /// <summary>
                /// SendCancelRequest 
                /// </summary>
                public const string SENDCANCELREQUEST = "Vacations/SendCancelRequest";

                /// <summary>
                /// GetEmpCancelableVacation 
                /// </summary>
                public const string GETEMPCANCELABLEVACATION = "Vacations/GetEmpCancelableVacation";

                /// <summary>
                /// checkVacationCancelHistory 
                /// </summary>
                public const string CHECKVACATIONCANCELHISTORY = "Vacations/checkVacationCancelHistory";

                /// <summary>
                /// GetCancelRequestDetails
                /// </summary>
                public const string GETCANCELREQUESTDETAILS = "Vacations/GetCancelRequestDetails?requestNumber={0}";

                /// <summary>
                ///RejectCancelationByDirectManager
                /// </summary>
                public const string REJECTBYDIRECTMANAGER = "Vacations/RejectCancelationByDirectManager";

                /// <summary> 
                ///ApproveCanceldVacation
                /// </summary>
                public const string APPROVE = "Vacations/ApproveCanceldVacation";

            }

            /// <summary>
            /// GetDetails
            /// </summary>
            public const string GetDetails = "Vacations/GetRequestDetails?requestNumber={0}";
            /// <summary>
            /// GetDefaultDetails
            /// </summary>
            public const string GetDefaultDetails = "Vacations/GetDefaultRequestView?vacationType={0}";

            /// <summary>
            /// RefreshBalance
            /// </summary>
            public const string RefreshBalance = "Vacations/RefreshBalance?startDate={0}";

            /// <summary>
            /// CancelVacation
            /// </summary>
            public const string Cancel = "Vacations/CancelVacation";
            /// <summary>
            /// Rejected
            /// </summary>
            public const string Reject = "Vacations/Rejected";
            /// <summary>
            /// Approved
            /// </summary>
            public const string Approve = "Vacations/Approved";
            /// <summary>
            /// Confirm
            /// </summary>
            public const string Add = "Vacations/Confirm";

            /// <summary>
            /// SendRequest
            /// </summary>
            public const string SendRequest = "Vacations/SendRequest";
            /// <summary>
            /// ReSendRequest
            /// </summary>
            public const string ReSendRequest = "Vacations/ResendRequest";
            /// <summary>
            /// Continue
            /// </summary>
            public const string Continue = "Vacations/Continue";


            /// <summary>
            /// PostPoneVacation
            /// </summary>
            public const string PostPone = "Vacations/PostPoneVacation";

            /// <summary>
            /// CheckUserType
            /// </summary>
            public const string GetUsertype = "Vacations/CheckUserType?requestNumber={0}";

            /// <summary>
            /// get vacation types
            /// </summary>
            public const string TYPES = "Vacations/GetVacationTypes";

            /// <summary>
            /// RefreshBalance with vacation type
            /// </summary>
            public const string RefreshBalanceByType = "Vacations/RefreshBalance?startDate={0}&vacationType={1}";
        }

    }
}
