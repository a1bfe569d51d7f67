/*
 * A serializable audience lookup entry with an int Id, the Audience text, an Enable flag and the
 * ServicesDevelopmentAudience rows that point at it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentAudienceLookup
    {
        public int Id { get; set; }
        public string Audience { get; set; }
        public bool Enable { get; set; }
    
        public virtual ICollection<ServicesDevelopmentAudience> ServicesDevelopmentAudiences { get; set; }
    }
}
