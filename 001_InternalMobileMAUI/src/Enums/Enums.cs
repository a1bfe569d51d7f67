/*
 * Enumerations for results, notification and toast kinds, device platform, leave and employee
 * types, request states, workflow actions and numeric service request codes. Some enums count
 * implicitly from 0, while others set explicit numbers. default(T) is always 0, so it only names a
 * member in NotificationType, ToastLength, RequestStatus and WFActions.
 */
namespace InternalMobileMAUI.Enums
{
    public enum FinalResult
    {
        Approved=1,
        /// <summary>
        /// Takes 2 from the preceding Approved = 1; nothing is 0, so an unset FinalResult holds the
        /// unnamed value 0.
        /// </summary>
        Reject
    }
    public enum NotificationType
    {
        Primary,
        Info,
        Success,
        Warning,
        Error
    }
    /// <summary>
    /// Backed by byte, so values must fit 0 to 255; an unset field is 0, which is neither Android
    /// nor iOS.
    /// </summary>
    public enum Device_OS : byte { Android = 1, iOS = 2 }

    public enum ToastLength : byte { Short, Long }
    /// <summary>
    /// Explicit, non-consecutive numbers: casting 2 gives a Vacations value with no name, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum Vacations
    {
        Regular = 1,
        Forced = 4,
        WithExcuse = 8,
        Late = 25
    }

    public enum Employeetype
    {
        Company = 1,
        Government = 2,
    }
    public enum RequestStatus
    {
        /// <summary>
        /// None is 0, so a new or unset RequestStatus reads as None rather than any real state.
        /// </summary>
        None,
        InProgress,
        Completed,
        Draft,
        Canceled,
    }
    public enum WFActions
    {
        /// <summary>
        /// Implicit values run NewRequest 0, Approved 1, Rejected 2, Returned 3, Canceled 4;
        /// WFActions.Approved and FinalResult.Approved are both 1 but belong to different types, so
        /// moving between them needs a cast.
        /// </summary>
        NewRequest,
        Approved,
        Rejected,
        Returned,
        Canceled,
    }
    public enum ServiceRequestCode
    {
        /// <summary>
        /// Every code is set explicitly, so adding or reordering members never shifts existing
        /// numbers. Codes start at 101 and have gaps, for example 140 to 142, 182, 196, 204, 206 to
        /// 210, 216 and 221; casting 140 gives an unnamed value whose ToString() is "140".
        /// </summary>
        DashboardReport = 101,
        JobGradientReport = 102,
        MandatesReport = 103,
        OvertimesReport = 104,
        PersonalCovenantsReport = 105,
        TrainingCoursesReport = 106,
        VacationsReport = 107,
        MyDetails = 108,
        EmployeesDetails = 109,
        PasswordPolicySettings = 110,
        ChangePassword = 111,
        PVStructure123 = 112,
        PVStructure23WithManager = 113,
        IsManagerStructure23 = 114,
        ZentelinReport = 115,
        IsManagerStructure = 116,
        GetIncomePrivateAction = 117,
        Afaq = 118,
        StatisticsReport = 119,
        Moeen = 120,
        Yasser = 121,
        Promotions = 122,
        Attendance = 123,
        SalaryReport = 124,
        CalenderReports = 125,
        ManagerEmployee = 126,
        DepartmentExts = 127,
        StructureQuery = 128,
        EmployeeSearch = 129,
        DeptEmployees = 130,
        HierarchySpecificView = 131,
        EmpPositionUpdate = 132,
        EmployeeAbsence = 133,
        UserDetails = 134,
        IncidentsPerRegions = 135,
        IncidentsPerRegionsPerPopulation = 136,
        EmpFinancialRecord = 137,
        ZentelinDocumentDetails = 138,
        DepartmentExtension = 139,
        WFSideToSideTakleef = 143,
        ProcessTransAction = 144,
        WFSideToPreTakleef = 145,
        WFPreToSideTakleef = 146,
        WFPreToPreTakleef = 147,
        MyTasks = 148,
        HajjNomination = 149,
        WFSideToSideTakleefByManager = 150,
        WFSideToPreTakleefByManager = 151,
        WFPreToSideTakleefByManager = 152,
        WFPreToPreTakleefByManager = 153,
        RequestApprovalStatus = 154,
        LeaveRequest = 155,
        RegularLeave = 156,
        TechnicalSupport = 157,
        WFTakleefByManagerInternal = 158,
        WFTakleefInternal = 159,
        CompulsoryLeave = 160,
        AbsenceCompensationLeave = 161,
        DelayCompensationLeave = 162,
        CompanyLeaveRequest = 163,
        TakleefByManagerInternalImmediat = 164,
        WFExtendSideToSideTakleef = 165,
        WFExtendSideToPreTakleef = 166,
        WFExtendPreToSideTakleef = 167,
        WFExtendPreToPreTakleef = 168,
        WFTakleefInternalAgency = 169,
        WFTakleefInternalBranch = 170,
        WFTakleefInternalPublicAdmin = 171,
        ZentelinDocumentTitle = 172,
        WFTakleefByManagerInternalSideManager = 173,
        CompletedTasks = 174,
        WFExtendByManagerSToS = 175,
        WFExtendByManagerSToP = 176,
        WFExtendByManagerPToS = 177,
        WFExtendByManagerPToP = 178,
        WFTakleefInternalAuthority = 179,
        WFTakleefInternalAuthorityByEmployee = 180,
        TakleefByHRManager = 181,
        FingerPrintRequest = 183,
        DigitalContentRequest = 184,
        ServicesDevelopmentRequest = 185,
        ReAssignInstancePrivilege = 186,
        FacilitiesMaintenanceRequest = 187,
        SalaryCertificationService = 188,
        VehicleRequest = 189,
        InternetPermission = 190,
        AttendanceSummary = 191,
        ZeroRequest = 192,
        USBRequest = 193,
        PermissionRequest = 194,
        AddCommentToWFInstance = 195,
        AwarenessStand = 197,
        AwarenessVehicle = 198,
        PortableExhibition = 199,
        PortableMasjed = 200,
        TaskRequest = 201,
        RequestPermision = 202,
        TasksSearchReport = 203,
        ManagementSupport = 205,
        BeneficiariesService = 211,
        VacationCancelation = 212,
        CompensatoryLeave = 213,
        TransferOfCustodyService = 214,
        PerformCharter = 215,
        ExternalManagementSupport = 217,
        EmployeesInfoUpdate = 218,
        DeleteWFInstance = 219,
        PerformanceEvaluationService = 220,
        PerformCharterCommitteeService = 222,
        PerformanceEvaluationCommitteeService = 223,
        EmployeeFingerPrint = 224
    }
}
