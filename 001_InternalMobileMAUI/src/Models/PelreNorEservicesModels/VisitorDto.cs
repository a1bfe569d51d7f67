using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// VisitorDto
    /// </summary>
    public class VisitorDto
    {  
        /// <summary>
        /// Gets or Sets Id
        /// </summary>    
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets FullName
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Gets or Sets NationalId
        /// </summary>
        public long NationalId { get; set; }

        /// <summary>
        /// Gets or Sets NationalityId
        /// </summary>
        public int NationalityId { get; set; }

        /// <summary>
        /// Gets or Sets Nationality
        /// </summary>
        public string Nationality { get; set; }

        /// <summary>
        /// Gets or Sets MobileNo
        /// </summary>
        public string MobileNo { get; set; }

        /// <summary>
        /// Gets or Sets CardNo
        /// </summary>
        public int CardNo { get; set; }

        /// <summary>
        /// Gets or Sets LocationId
        /// </summary>
        public string LocationId { get; set; }

        /// <summary>
        /// Gets or Sets LocationName
        /// </summary>
        public string LocationName { get; set; }

        /// <summary>
        /// Gets or Sets VisitReason
        /// </summary>
        public string VisitReason { get; set; }

        /// <summary>
        /// Gets or Sets TimeIn
        /// </summary>
        public DateTime TimeIn { get; set; }

        /// <summary>
        /// Gets or Sets TimeOut
        /// </summary>
        public DateTime? TimeOut { get; set; }

        /// <summary>
        /// Get-only with no initializer, and this class has no constructor, so these four always
        /// read null; Newtonsoft.Json does not fill get-only auto-properties.
        /// </summary>
        public string VisitorDateIn { get; }
        /// <summary>
        /// TimeIn is a non-nullable DateTime, so JSON without it leaves DateTime.MinValue rather
        /// than null.
        /// </summary>
        public string VisitorTimeIn { get; }
        /// <summary>
        /// TimeOut is nullable, so a record can hold an entry time with no exit time.
        /// </summary>
        public string VisitorDateOut { get; }
        public string VisitorTimeOut { get; }

        /// <summary>
        /// Gets or Sets BranchId
        /// </summary>
        public int BranchId { get; set; }

        /// <summary>
        /// Gets or Sets DeptCode
        /// </summary>
        public string DeptCode { get; set; }

        /// <summary>
        /// Gets or Sets CreatedBy
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or Sets CreatedFullName
        /// </summary>
        public string CreatedFullName { get; set; }

        /// <summary>
        /// Gets or Sets CreatedJobLocation
        /// </summary>
        public string CreatedJobLocation { get; set; }

        /// <summary>
        /// Gets or Sets CreatedDeptCode
        /// </summary>
        public string CreatedDeptCode { get; set; }

        
    }
}
