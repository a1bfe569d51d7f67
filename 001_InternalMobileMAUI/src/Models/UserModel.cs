using System.Text.Json.Serialization;
using Prism.Mvvm;

namespace InternalMobileMAUI.Models
{
    /// <summary>
    /// Plain data holder. Each property just reads and writes its own field, with no validation and
    /// no change notification, so a view bound to an instance won't refresh when a value is set
    /// later.
    /// </summary>
    public class UserModel
    {
        string? email;
        /// <summary>
        /// ئیمەیڵ
        /// </summary>
        public string? Email { get => email; set => email = value; }

        /// <summary>
        /// The full name is stored on its own and is never built from the four parts below.
        /// Changing a part leaves FullNameAr as it was, and the same holds for FullNameEn.
        /// </summary>
        string? fullNameAr;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? FullNameAr { get => fullNameAr; set => fullNameAr = value; }

        string? firstNameAr;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? FirstNameAr { get => firstNameAr; set => firstNameAr = value; }

        string? fatherNameAr;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? FatherNameAr { get => fatherNameAr; set => fatherNameAr = value; }

        string? grandFatherNameAr;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? GrandFatherNameAr { get => grandFatherNameAr; set => grandFatherNameAr = value; }

        string? familyNameAr;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? FamilyNameAr { get => familyNameAr; set => familyNameAr = value; }

        string? fullNameEn;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? FullNameEn { get => fullNameEn; set => fullNameEn = value; }

        string? firstNameEn;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? FirstNameEn { get => firstNameEn; set => firstNameEn = value; }

        string? fatherNameEn;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? FatherNameEn { get => fatherNameEn; set => fatherNameEn = value; }

        string? grandFatherNameEn;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? GrandFatherNameEn { get => grandFatherNameEn; set => grandFatherNameEn = value; }

        string? familyNameEn;
        /// <summary>
        /// الاسم الرباعي
        /// </summary>
        public string? FamilyNameEn { get => familyNameEn; set => familyNameEn = value; }

        string? iDNumber;
        /// <summary>
        /// رقم الهوية
        /// </summary>
        public string? IDNumber { get => iDNumber; set => iDNumber = value; }

        string? mobileNo;
        /// <summary>
        /// رقم الهاتف
        /// </summary>
        public string? MobileNo { get => mobileNo; set => mobileNo = value; }

        string? nationalityAr;
        /// <summary>
        /// الجنسية
        /// </summary>
        public string? NationalityAr { get => nationalityAr; set => nationalityAr = value; }

        string? nationalityEn;
        /// <summary>
        /// الجنسية
        /// </summary>
        public string? NationalityEn { get => nationalityEn; set => nationalityEn = value; }

        /// <summary>
        /// This is an int, so a missing code reads as 0 and can't be told from a real code of 0.
        /// </summary>
        int nationalityCode;
        /// <summary>
        /// الجنسية
        /// </summary>
        public int NationalityCode { get => nationalityCode; set => nationalityCode = value; }

        /// <summary>
        /// Both birth dates are kept as strings and never parsed, so their format is whatever the
        /// source supplies.
        /// </summary>
        string? dateOfBirthHijri;
        /// <summary>
        /// تاريخ الميلاد بالهجري
        /// </summary>
        public string? DateOfBirthHijri { get => dateOfBirthHijri; set => dateOfBirthHijri = value; }

        string? dateOfBirth;

        /// <summary>
        /// تاريخ الميلاد
        /// </summary>
        public string? DateOfBirth { get => dateOfBirth; set => dateOfBirth = value; }

        /// <summary>
        /// Only two values are possible. A missing value reads as false, as with the other flags
        /// below.
        /// </summary>
        bool gender;
        /// <summary>
        /// الجنس
        /// </summary>
        public bool Gender { get => gender; set => gender = value; }

        bool iAMUser;
        /// <summary>
        /// ماكينة المستخدم
        /// </summary>
        public bool IAMUser { get => iAMUser; set => iAMUser = value; }

        bool isSourceMobileApp;
        /// <summary>
        /// تطبيق الجوال
        /// </summary>
        public bool IsSourceMobileApp { get => isSourceMobileApp; set => isSourceMobileApp = value; }

        bool emailConfirmed;
        /// <summary>
        /// تاكيد البريد الإلكتروني
        /// </summary>
        public bool EmailConfirmed { get => emailConfirmed; set => emailConfirmed = value; }

        string? password;
        /// <summary>
        /// كلمة المرور
        /// </summary>
        public string? Password { get => password; set => password = value; }
    }
}
