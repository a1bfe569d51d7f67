/*
 * Holds the data of a user registration: account and ID numbers, contact details, the full name
 * and its four parts in Arabic and in English, nationality, birth date, gender and status flags
 * for the sign-up and its session. All members are write-only, so the object can be filled, for
 * instance by JSON deserialization, but its values are not readable through it.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class RegisterUser
    {
        string userId;
        string email;
        string mobileNo;
        string idNumber;
        /// <summary>
        /// Full names are stored beside their parts; nothing here builds one from the others, so
        /// they can differ.
        /// </summary>
        string fullNameAr;
        string firstNameAr;
        string fatherNameAr;
        string grandFatherNameAr;
        string familyNameAr;
        string fullNameEn;
        string firstNameEn;
        string fatherNameEn;
        string grandFatherNameEn;
        string familyNameEn;
        string nationalityAr;
        string nationalityEn;
        int nationalityCode;
        /// <summary>
        /// The Hijri birth date is a plain string and DateOfBirth a separate nullable DateTime;
        /// neither is derived from the other.
        /// </summary>
        string dateOfBirthHijri;
        DateTime? dateOfBirth;
        /// <summary>
        /// Nullable bool, giving three states: null when unset, true or false otherwise.
        /// </summary>
        bool? gender;
        /// <summary>
        /// These bools default to false when no value is assigned.
        /// </summary>
        bool iamUser;
        bool isSourceMobileApp;
        bool emailConfirmed;
        string sessionIndex;
        string logoutNameIdentifier;
        string userNamePasswordMsg;
        bool isSendSuccessfully;
        public string UserId { set => userId = value; }
        public string Email { set => email = value; }
        public string MobileNo { set => mobileNo = value; }
        public string IDNumber { set => idNumber = value; }
        public string FullNameAr { set => fullNameAr = value; }
        public string FirstNameAr { set => firstNameAr = value; }
        public string FatherNameAr { set => fatherNameAr = value; }
        public string GrandFatherNameAr { set => grandFatherNameAr = value; }
        public string FamilyNameAr { set => familyNameAr = value; }
        public string FullNameEn { set => fullNameEn = value; }
        public string FirstNameEn { set => firstNameEn = value; }
        public string FatherNameEn { set => fatherNameEn = value; }
        public string GrandFatherNameEn { set => grandFatherNameEn = value; }
        public string FamilyNameEn { set => familyNameEn = value; }
        public string NationalityAr { set => nationalityAr = value; }
        public string NationalityEn { set => nationalityEn = value; }
        public int NationalityCode { set => nationalityCode = value; }
        public string DateOfBirthHijri { set => dateOfBirthHijri = value; }
        public DateTime? DateOfBirth { set => dateOfBirth = value; }
        public bool? Gender { set => gender = value; }
        public bool IAMUser { set => iamUser = value; }
        public bool IsSourceMobileApp { set => isSourceMobileApp = value; }
        public bool EmailConfirmed { set => emailConfirmed = value; }
        public string SessionIndex { set => sessionIndex = value; }
        public string LogoutNameIdentifier { set => logoutNameIdentifier = value; }
        public string UserNamePasswordMsg { set => userNamePasswordMsg = value; }
        public bool IsSendSuccessfully { set => isSendSuccessfully = value; }
    }
}
