using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// VisitorItem
    /// </summary>
    public class VisitorItem
    {
        /// <summary>
        /// Gets or Sets VisitorId
        /// </summary>
        public int VisitorId { get; set; }

        /// <summary>
        /// Gets or Sets FullName
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Gets or Sets NationalId
        /// </summary>
        public long NationalId { get; set; }

        /// <summary>
        /// Gets or Sets Nationality
        /// </summary>
        public int Nationality { get; set; }

        /// <summary>
        /// Gets or Sets MobileNo
        /// </summary>
        public string MobileNo { get; set; }

        /// <summary>
        /// Gets or Sets CardNo
        /// </summary>
        public int CardNo { get; set; }

        /// <summary>
        /// Gets or Sets DateTimeIn
        /// </summary>
        public DateTime DateTimeIn { get; set; }

        /// <summary>
        /// Gets or Sets LocationId
        /// </summary>
        public string LocationId { get; set; }

        /// <summary>
        /// Gets or Sets VisitReason
        /// </summary>
        public string VisitReason { get; set; }

        /// <summary>
        /// Gets or Sets DateTimeOut
        /// </summary>
        public DateTime? DateTimeOut { get; set; }
    }
}
