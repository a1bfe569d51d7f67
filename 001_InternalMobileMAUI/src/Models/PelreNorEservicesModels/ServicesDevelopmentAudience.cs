/*
 * A serializable link row, keyed by a Guid, that joins one ServicesDevelopmentInfo to one
 * ServicesDevelopmentAudienceLookup and holds both ids, RequestId and AudianceId.
 */
using System;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentAudience
    {
        public Guid Id { get; set; }
        public int RequestId { get; set; }
        public int AudianceId { get; set; }
    
        public virtual ServicesDevelopmentAudienceLookup ServicesDevelopmentAudienceLookup { get; set; }
        public virtual ServicesDevelopmentInfo ServicesDevelopmentInfo { get; set; }
    }
}
