/*
 * A serializable audience-number lookup entry with Id, AudienceNumber text and an Enable flag,
 * plus the ServicesDevelopmentInfo requests that reference it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentAudienceNumberLookup
    {
        public int Id { get; set; }
        public string AudienceNumber { get; set; }
        public bool Enable { get; set; }
    
        public virtual ICollection<ServicesDevelopmentInfo> ServicesDevelopmentInfoes { get; set; }
    }
}
