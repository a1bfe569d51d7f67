using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// نموذج طلب التوعية
    /// </summary>
    public class AwarenessModel : ServiceBase
    {
        /// <summary>
        /// بطاقة تالتي للمواطن
        /// </summary>
        string userId;

        /// <summary>
        /// بطاقة تالتي للمواطن
        /// </summary>
        RegisterUser registerUser;

        /// <summary>
        /// متقدم الطلب
        /// </summary>
        string requsterName;

        /// <summary>
        /// البريد الالكتروني
        /// </summary>
        string emailAddress;

        /// <summary>
        /// رقم الهاتف
        /// </summary>
        string mobileNo;

        /// <summary>
        /// وصف الطلب
        /// </summary>
        string description;

        /// <summary>
        /// نوع الخدمة بالجهاز الحكومي
        /// </summary>
        int aGServiceType;

        /// <summary>
        /// تاريخ بداية النشاط
        /// </summary>
        DateTime activityStartDate;

        /// <summary>
        /// تاريخ نهاية النشاط
        /// </summary>
        DateTime activityEndDate;

        /// <summary>
        /// عدد المستفيدين المقدر
        /// </summary>
        string beneficiaryCount;

        /// <summary>
        /// النشاط المستهدف
        /// </summary>
        string beneficiaryName;

        /// <summary>
        /// اسم الجهة
        /// </summary>
        string entityName;

        /// <summary>
        /// مناطق وجهات التقديم
        /// </summary>
        int deliverylevelId;

        /// <summary>
        /// ملاحظات إضافية
        /// </summary>
        string notes;

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        Guid regionId;

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        Guid cityId;

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        Guid districtId;

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        string region;

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        string city;

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        string district;

        /// <summary>
        /// الموقع الجغرافي
        /// </summary>
        string location;

        /// <summary>
        /// حالة الطلب
        /// </summary>
        string requestStatus;

        /// <summary>
        /// نوع المعرض
        /// </summary>
        string exhibitionType;

        /// <summary>
        /// مدة المعرض
        /// </summary>
        string exhibitionPeriod;

        /// <summary>
        /// نوع الزوار
        /// </summary>
        string visitorsType;

        /// <summary>
        /// اسم المعرض
        /// </summary>
        string exhibitionSubject;

        /// <summary>
        /// اسم مستخدم الشخص المُسجِّل
        /// </summary>
        string userName;

        /// <summary>
        /// رقم الطلب
        /// </summary>
        string requestNo;

        /// <summary>
        /// No property in this class has a getter, and no member shown reads these fields. A value
        /// set here cannot be read back through the public members, and each field keeps only the
        /// last value written. Until set, RegionId, CityId and DistrictId stay Guid.Empty, both
        /// activity dates stay DateTime.MinValue, and the string fields stay null. Nothing here
        /// checks that the end date follows the start date, or that BeneficiaryCount, a string,
        /// holds a number. This field backs IsSubmitted.
        /// </summary>
        bool isSubmitted;

        /// <summary>
        /// بطاقة تالتي للمواطن
        /// </summary>
        public string UserId { set => userId = value; }

        /// <summary>
        /// بطاقة تالتي للمواطن
        /// </summary>
        public RegisterUser RegisterUser { set => registerUser = value; }

        /// <summary>
        /// متقدم الطلب
        /// </summary>
        public string RequsterName { set => requsterName = value; }

        /// <summary>
        /// البريد الالكتروني
        /// </summary>
        public string EmailAddress { set => emailAddress = value; }

        /// <summary>
        /// رقم الهاتف
        /// </summary>
        public string MobileNo { set => mobileNo = value; }

        /// <summary>
        /// وصف الطلب
        /// </summary>
        public string Description { set => description = value; }

        /// <summary>
        /// نوع الخدمة بالجهاز الحكومي
        /// </summary>
        public int AGServiceType { set => aGServiceType = value; }

        /// <summary>
        /// تاريخ بداية النشاط
        /// </summary>
        public DateTime ActivityStartDate { set => activityStartDate = value; }

        /// <summary>
        /// تاريخ نهاية النشاط
        /// </summary>
        public DateTime ActivityEndDate { set => activityEndDate = value; }

        /// <summary>
        /// عدد المستفيدين المقدر
        /// </summary>
        public string BeneficiaryCount { set => beneficiaryCount = value; }

        /// <summary>
        /// النشاط المستهدف
        /// </summary>
        public string BeneficiaryName { set => beneficiaryName = value; }

        /// <summary>
        /// اسم الجهة
        /// </summary>
        public string EntityName { set => entityName = value; }

        /// <summary>
        /// مناطق وجهات التقديم
        /// </summary>
        public int DeliverylevelId { set => deliverylevelId = value; }

        /// <summary>
        /// ملاحظات إضافية
        /// </summary>
        public string Notes { set => notes = value; }

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        public Guid RegionId { set => regionId = value; }

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        public Guid CityId { set => cityId = value; }

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        public Guid DistrictId { set => districtId = value; }

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        public string Region { set => region = value; }

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        public string City { set => city = value; }

        /// <summary>
        /// مربع معرف الأحياء
        /// </summary>
        public string District { set => district = value; }

        /// <summary>
        /// الموقع الجغرافي
        /// </summary>
        public string Location { set => location = value; }

        /// <summary>
        /// حالة الطلب
        /// </summary>
        public string RequestStatus { set => requestStatus = value; }

        /// <summary>
        /// نوع المعرض
        /// </summary>
        public string ExhibitionType { set => exhibitionType = value; }

        /// <summary>
        /// مدة المعرض
        /// </summary>
        public string ExhibitionPeriod { set => exhibitionPeriod = value; }

        /// <summary>
        /// نوع الزوار
        /// </summary>
        public string VisitorsType { set => visitorsType = value; }

        /// <summary>
        /// اسم المعرض
        /// </summary>
        public string ExhibitionSubject { set => exhibitionSubject = value; }

        /// <summary>
        /// اسم مستخدم الشخص المُسجِّل
        /// </summary>
        public string UserName { set => userName = value; }

        /// <summary>
        /// رقم الطلب
        /// </summary>
        public string RequestNo { set => requestNo = value; }

        /// <summary>
        /// This is a bool, so until it is set the request reads as not submitted (false).
        /// </summary>
        public bool IsSubmitted { set => isSubmitted = value; }

        /// <summary>
        /// Until set this stays 0, which cannot be told apart from an id of 0. The same goes for
        /// AGServiceType and DeliverylevelId.
        /// </summary>
        int serviceRequestId;
        /// <summary>
        /// معرف طلب الخدمة
        /// </summary>
        public int ServiceRequestId { set => serviceRequestId = value; }

        /// <summary>
        /// UserNotes is a separate field from Notes, so setting one leaves the other unchanged.
        /// </summary>
        string userNotes;
        /// <summary>
        /// ملاحظات المستخدم
        /// </summary>
        public string UserNotes { set => userNotes = value; }

        /// <summary>
        /// Title here is a plain stored, set-only value, unlike the computed Title of
        /// UserRequestModel, which is built from the language, RequestId and RequestDescStr.
        /// </summary>
        string title;
        /// <summary>
        /// عنوان الطلب
        /// </summary>
        public string Title { set => title = value; }
    }
}
