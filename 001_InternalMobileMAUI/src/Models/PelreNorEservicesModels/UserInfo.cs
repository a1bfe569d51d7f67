/*
 * Carries an employee's profile: identity, department, grade, three levels of managers above them,
 * contact details, and the location and fingerprint settings used when punching in and out. Nearly
 * every property is a plain getter and setter over its own field. The members marked with
 * Newtonsoft's JsonIgnore are aliases or computed values, kept out of JSON so the same data is not
 * written twice: Email and ProfessionNo share the Mail and JobCode fields, EmpNo and DPCode read
 * Code and DeptCode, and Language reads the current app language on each access. Default returns
 * whatever profile the settings hold each time it is read.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Claims;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// Flat profile record for one employee. Every property stores its value into
    /// the backing field unchanged, with no validation, trimming or parsing. Unset ints read as 0,
    /// bools as false, and strings and the nullable coordinates as null. In the int and bool
    /// fields, a missing value cannot be told apart from a real zero or false.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// UserID and DeptID are ints, while the manager IDs and their department IDs below are
        /// strings, so matching one against another needs a conversion.
        /// </summary>
        private int _UserID;
        /// <summary>
        /// Code is a string and UserID an int; the two are stored independently and nothing keeps
        /// them in step.
        /// </summary>
        private string _Code;
        private string _FullName;
        private string _JobTitle;
        private string _DeptDesc;
        /// <summary>
        /// DeptCode is also read through DPCode, so changing it changes what DPCode returns.
        /// </summary>
        private string _DeptCode;
        private int _DeptID;
        private string _DegreeCode;
        private string _EMPTypeCode;
        private string _GradeCode;
        /// <summary>
        /// The three manager levels, Director1, Director2 and MainMgr, each have a parallel set of
        /// ID, name, work place, department ID, mail and side code fields. All of them are
        /// independent strings, and no link between them is enforced.
        /// </summary>
        private string _Director1ID;
        private string _Director2ID;
        private string _MainMgrID;
        private string _Director1Name;
        private string _Director2Name;
        private string _MainMgrName;
        private bool _IsManager;
        private string _CurrentjobLocation;
        private string _JobPlace;
        /// <summary>
        /// Job place is held both as a description and as a code, alongside CurrentjobLocation,
        /// WorkArea and its description; the class keeps these as separate fields and never
        /// reconciles them.
        /// </summary>
        private string _JobPlaceCode;

        /// <summary>
        /// EmpStatus is text while EmpPositionStatus is an int; they are stored separately and
        /// nothing keeps them consistent.
        /// </summary>
        private string _EmpStatus;
        private int _EmpPositionStatus;
        /// <summary>
        /// Grade and appointment dates are stored as strings exactly as received, so any comparison
        /// or date arithmetic needs parsing by the caller.
        /// </summary>
        private string _MaxGradeDate;
        private string _GradeStartDate;
        private string _PeriodOfPriority;
        private bool _AllowFingerprint;
        private string _Director1WorkPlace;
        private string _Director2WorkPlace;
        private string _MainMgrWorkPlace;
        private string _Director1DeptID;
        private string _Director2DeptID;
        private string _MainMgrDeptID;
        private string _DepartmentExt;
        /// <summary>
        /// _Mail backs both Mail and Email, so a write through either property is seen by both.
        /// </summary>
        private string _Mail;
        private string _Director1Mail;
        private string _Director2Mail;
        private string _MainMgrMail;
        private string _Ext;
        /// <summary>
        /// _Mobile and _MobileNo are two separate fields; setting one leaves the other unchanged.
        /// </summary>
        private string _Mobile;
        private string _BravoNo;
        private string _Direct1SideCode;
        private string _Director2SideCode;
        private string _MainmgrSideCode;
        private string _EmployeeType;
        private string _Qualification;
        private string _AppointmentDate;
        private string _MobileNo;
        /// <summary>
        /// The identity number and the mobile numbers are personal data held as plain strings, with
        /// no masking or format check.
        /// </summary>
        private string _IdentityNo;
        /// <summary>
        /// _JobCode backs both JobCode and ProfessionNo, so the two can never disagree.
        /// </summary>
        private string _JobCode;
        private string _SpecialistDegree;
        private string _IssuePlace;
        private string _Residentialplace;
        private string _WorkArea;
        private int _Emp_punishment;
        /// <summary>
        /// Kept as a string exactly as supplied; the class neither loads nor checks the photo it
        /// names.
        /// </summary>
        private string _EmpPhotoLocation;
        private string _EmpWorkAreaDesc;
        private string _EmpManagerType;
        /// <summary>
        /// Left unset, this is null rather than an empty list, so enumerating Claims needs a null
        /// check.
        /// </summary>
        private List<Claim> _Claims;
        private string _ActualWork;
        /// <summary>
        /// The coordinates are decimals rather than doubles, so they keep exactly the decimal
        /// digits they were given.
        /// </summary>
        private decimal? _Loclatitude;
        private decimal? _Loclongitude;
        private bool _LocGEOFlag;
        private int _FPDiameter;

        /// <summary>
        /// Because every field-backed property here is a plain pass-through, its name is the only
        /// thing that ties it to serialized data, and renaming one changes the key Newtonsoft uses
        /// for it under default settings.
        /// </summary>
        public int UserID
        {
            get => this._UserID;
            set
            {
                this._UserID = value;
            }
        }
        /// <summary>
        /// EmpNo returns this same value, so punch code sees any change to Code at once.
        /// </summary>
        public string Code
        {
            get => this._Code;
            set
            {
                this._Code = value;
            }
        }

        public string FullName
        {
            get => this._FullName;
            set
            {
                this._FullName = value;
            }
        }
        public string JobTitle
        {
            get => this._JobTitle;
            set
            {
                this._JobTitle = value;
            }
        }
        public string DeptDesc
        {
            get => this._DeptDesc;
            set
            {
                this._DeptDesc = value;
            }
        }
        public string DeptCode
        {
            get => this._DeptCode;
            set
            {
                this._DeptCode = value;
            }
        }
        /// <summary>
        /// The department is identified three ways, DeptID, DeptCode and DeptDesc, and each is set
        /// on its own.
        /// </summary>
        public int DeptID
        {
            get => this._DeptID;
            set
            {
                this._DeptID = value;
            }
        }
        public string DegreeCode
        {
            get => this._DegreeCode;
            set
            {
                this._DegreeCode = value;
            }
        }
        public string EMPTypeCode
        {
            get => this._EMPTypeCode;
            set
            {
                this._EMPTypeCode = value;
            }
        }
        public string GradeCode
        {
            get => this._GradeCode;
            set
            {
                this._GradeCode = value;
            }
        }
        public string Director1ID
        {
            get => this._Director1ID;
            set
            {
                this._Director1ID = value;
            }
        }
        public string Director2ID
        {
            get => this._Director2ID;
            set
            {
                this._Director2ID = value;
            }
        }
        public string MainMgrID
        {
            get => this._MainMgrID;
            set
            {
                this._MainMgrID = value;
            }
        }
        public string Director1Name
        {
            get => this._Director1Name;
            set
            {
                this._Director1Name = value;
            }
        }
        public string Director2Name
        {
            get => this._Director2Name;
            set
            {
                this._Director2Name = value;
            }
        }
        public string MainMgrName
        {
            get => this._MainMgrName;
            set
            {
                this._MainMgrName = value;
            }
        }
        /// <summary>
        /// A plain flag; this class derives nothing from it, and it is independent of
        /// EmpManagerType.
        /// </summary>
        public bool IsManager
        {
            get => this._IsManager;
            set
            {
                this._IsManager = value;
            }
        }
        public string CurrentjobLocation
        {
            get => this._CurrentjobLocation;
            set
            {
                this._CurrentjobLocation = value;
            }
        }
        public string JobPlace
        {
            get => this._JobPlace;
            set
            {
                this._JobPlace = value;
            }
        }
        public string JobPlaceCode
        {
            get => this._JobPlaceCode;
            set
            {
                this._JobPlaceCode = value;
            }
        }

        public string EmpStatus
        {
            get => this._EmpStatus;
            set
            {
                this._EmpStatus = value;
            }
        }
        public int EmpPositionStatus
        {
            get => this._EmpPositionStatus;
            set
            {
                this._EmpPositionStatus = value;
            }
        }
        public string MaxGradeDate
        {
            get => this._MaxGradeDate;
            set
            {
                this._MaxGradeDate = value;
            }
        }
        public string GradeStartDate
        {
            get => this._GradeStartDate;
            set
            {
                this._GradeStartDate = value;
            }
        }
        public string PeriodOfPriority
        {
            get => this._PeriodOfPriority;
            set
            {
                this._PeriodOfPriority = value;
            }
        }
        public string Director1WorkPlace
        {
            get => this._Director1WorkPlace;
            set
            {
                this._Director1WorkPlace = value;
            }
        }
        public string Director2WorkPlace
        {
            get => this._Director2WorkPlace;
            set
            {
                this._Director2WorkPlace = value;
            }
        }
        public string MainMgrWorkPlace
        {
            get => this._MainMgrWorkPlace;
            set
            {
                this._MainMgrWorkPlace = value;
            }
        }
        public string Director1DeptID
        {
            get => this._Director1DeptID;
            set
            {
                this._Director1DeptID = value;
            }
        }
        public string Director2DeptID
        {
            get => this._Director2DeptID;
            set
            {
                this._Director2DeptID = value;
            }
        }
        public string MainMgrDeptID
        {
            get => this._MainMgrDeptID;
            set
            {
                this._MainMgrDeptID = value;
            }
        }
        public string DepartmentExt
        {
            get => this._DepartmentExt;
            set
            {
                this._DepartmentExt = value;
            }
        }
        /// <summary>
        /// Shares its field with Email; because Email is ignored for JSON, Mail is the property
        /// that carries the value there.
        /// </summary>
        public string Mail
        {
            get => this._Mail;
            set
            {
                this._Mail = value;
            }
        }
        public string Director1Mail
        {
            get => this._Director1Mail;
            set
            {
                this._Director1Mail = value;
            }
        }
        public string Director2Mail
        {
            get => this._Director2Mail;
            set
            {
                this._Director2Mail = value;
            }
        }
        public string MainMgrMail
        {
            get => this._MainMgrMail;
            set
            {
                this._MainMgrMail = value;
            }
        }
        public string Ext
        {
            get => this._Ext;
            set
            {
                this._Ext = value;
            }
        }
        public string Mobile
        {
            get => this._Mobile;
            set
            {
                this._Mobile = value;
            }
        }
        public string BravoNo
        {
            get => this._BravoNo;
            set
            {
                this._BravoNo = value;
            }
        }
        public string Direct1SideCode
        {
            get => this._Direct1SideCode;
            set
            {
                this._Direct1SideCode = value;
            }
        }
        public string Director2SideCode
        {
            get => this._Director2SideCode;
            set
            {
                this._Director2SideCode = value;
            }
        }
        public string MainmgrSideCode
        {
            get => this._MainmgrSideCode;
            set
            {
                this._MainmgrSideCode = value;
            }
        }
        public string EmployeeType
        {
            get => this._EmployeeType;
            set
            {
                this._EmployeeType = value;
            }
        }
        public string Qualification
        {
            get => this._Qualification;
            set
            {
                this._Qualification = value;
            }
        }
        public string AppointmentDate
        {
            get => this._AppointmentDate;
            set
            {
                this._AppointmentDate = value;
            }
        }
        public string MobileNo
        {
            get => this._MobileNo;
            set
            {
                this._MobileNo = value;
            }
        }
        public string IdentityNo
        {
            get => this._IdentityNo;
            set
            {
                this._IdentityNo = value;
            }
        }
        public string JobCode
        {
            get => this._JobCode;
            set
            {
                this._JobCode = value;
            }
        }
        public string SpecialistDegree
        {
            get => this._SpecialistDegree;
            set
            {
                this._SpecialistDegree = value;
            }
        }
        public string IssuePlace
        {
            get => this._IssuePlace;
            set
            {
                this._IssuePlace = value;
            }
        }
        public string Residentialplace
        {
            get => this._Residentialplace;
            set
            {
                this._Residentialplace = value;
            }
        }
        public string WorkArea
        {
            get => this._WorkArea;
            set
            {
                this._WorkArea = value;
            }
        }
        /// <summary>
        /// An int that reads 0 when unset; the class gives its values no meaning.
        /// </summary>
        public int Emp_punishment
        {
            get => this._Emp_punishment;
            set
            {
                this._Emp_punishment = value;
            }
        }
        public string EmpPhotoLocation
        {
            get => this._EmpPhotoLocation;
            set
            {
                this._EmpPhotoLocation = value;
            }
        }
        public string EmpWorkAreaDesc
        {
            get => this._EmpWorkAreaDesc;
            set
            {
                this._EmpWorkAreaDesc = value;
            }
        }
        public string EmpManagerType
        {
            get => this._EmpManagerType;
            set
            {
                this._EmpManagerType = value;
            }
        }
        /// <summary>
        /// The getter and setter pass the list reference through without copying, so callers that
        /// add or remove claims change this profile's list in place.
        /// </summary>
        public List<Claim> Claims
        {
            get => this._Claims;
            set
            {
                this._Claims = value;
            }
        }

        public string ActualWork
        {
            get => this._ActualWork;
            set
            {
                this._ActualWork = value;
            }
        }

        /// <summary>
        /// Together with the coordinates, LocGEOFlag and FPDiameter, this is stored data only; the
        /// class makes no distance or permission check itself.
        /// </summary>
        public bool AllowFingerprint
        {
            get => this._AllowFingerprint;
            set
            {
                this._AllowFingerprint = value;
            }
        }

        /// <summary>
        /// Exposes the nullable value directly, so consumers must check HasValue before using it,
        /// and a pair with only one side set is not rejected.
        /// </summary>
        public decimal? Loclatitude
        {
            get => this._Loclatitude;
            set
            {
                this._Loclatitude = value;
            }
        }
        public decimal? Loclongitude
        {
            get => this._Loclongitude;
            set
            {
                this._Loclongitude = value;
            }
        }
        /// <summary>
        /// Only a flag; nothing here ties it to whether the coordinates are set.
        /// </summary>
        public bool LocGEOFlag
        {
            get => this._LocGEOFlag;
            set
            {
                this._LocGEOFlag = value;
            }
        }
        /// <summary>
        /// Stored with no unit or range check, so zero and negative values are kept as given.
        /// </summary>
        public int FPDiameter
        {
            get => this._FPDiameter;
            set
            {
                this._FPDiameter = value;
            }
        }

        #region Current User
        /// <summary>
        /// The signed-in user's profile (Setting.UserInfo).
        /// </summary>
        public static UserInfo Default => InternalMobileMAUI.Settings.Setting.UserInfo;

        /// <summary>
        /// Email is Mail, ProfessionNo the JobCode and Language the app's language; the rest is
        /// the vacation number and the identity documents downloaded for the user.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Email { get => _Mail; set => _Mail = value; }
        /// <summary>
        /// Points at the same field as JobCode; JsonIgnore keeps the value from being written under
        /// a second name, and a ProfessionNo key in incoming JSON is skipped.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string ProfessionNo { get => _JobCode; set => _JobCode = value; }
        /// <summary>
        /// Computed from LanguageManager on every read, so the value follows language changes and
        /// is never stored in the profile; JsonIgnore keeps it out of JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Language => LanguageManager.Instance.CurrentLanguageCode;
        /// <summary>
        /// These auto-properties carry no JsonIgnore, so unlike the aliases above, Newtonsoft
        /// writes and reads them with the rest of the profile, each under its own property name,
        /// Donwloaded included.
        /// </summary>
        public int VacationNo { get; set; }
        public bool Donwloaded { get; set; }
        /// <summary>
        /// The four document image codes are separate strings with no ordering or count enforced,
        /// and any of them may be null.
        /// </summary>
        public string Document_One_Image_Code { get; set; }
        public string Document_Two_Image_Code { get; set; }
        public string Document_Three_Image_Code { get; set; }
        public string Document_Four_Image_Code { get; set; }
        #endregion

        #region Punch
        /// <summary>
        /// Code and DeptCode under the names the punch in/out reads, and the employee's punch settings.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string EmpNo => Code;
        /// <summary>
        /// A read-only alias of DeptCode; because JsonIgnore skips it and it has no setter, only
        /// DeptCode carries the value in JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DPCode => DeptCode;
        /// <summary>
        /// The entity and country codes are plain auto-properties, independent of the department
        /// and job place fields above.
        /// </summary>
        public string EntityName { get; set; }
        public string EntityCode { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// Stored as text rather than a bool, so callers compare the string themselves, and an
        /// unset value is null.
        /// </summary>
        public string IsPunchApprovalReqd { get; set; }
        /// <summary>
        /// Reads false when never set.
        /// </summary>
        public bool EnableToSaveGeoLoc { get; set; }
        #endregion
    }
}
