/*
 * A serializable request-status lookup entry with Id, RequestStatus text, an Enable flag and the
 * ServicesDevelopmentInfo requests that carry that status.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentRequestStatusLookup
    {
        public int Id { get; set; }
        public string RequestStatus { get; set; }
        public bool Enable { get; set; }
    
        public virtual ICollection<ServicesDevelopmentInfo> ServicesDevelopmentInfoes { get; set; }
    }
}
