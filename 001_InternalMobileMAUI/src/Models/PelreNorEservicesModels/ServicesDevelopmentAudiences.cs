/*
 * Has the same shape as ServicesDevelopmentAudience: a Guid-keyed row that pairs a RequestId with
 * an AudianceId and references the matching info and audience lookup.
 */
using System;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentAudiences
    {
        public Guid Id { get; set; }
        public int RequestId { get; set; }
        public int AudianceId { get; set; }
    
        public virtual ServicesDevelopmentAudienceLookup ServicesDevelopmentAudienceLookup { get; set; }
        public virtual ServicesDevelopmentInfo ServicesDevelopmentInfo { get; set; }
    }
}
