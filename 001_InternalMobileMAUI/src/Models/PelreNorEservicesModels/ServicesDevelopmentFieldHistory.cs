/*
 * A serializable, Guid-keyed history row that records one field change on a request: which
 * FieldName got which Value, who set it and when.
 */
using System;
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentFieldHistory
    {
        public Guid Id { get; set; }
        public int RequestId { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn is a non-nullable DateTime, so a row whose date was never set holds
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime CreatedOn { get; set; }
    
        public virtual ServicesDevelopmentInfo ServicesDevelopmentInfo { get; set; }
    }
}
