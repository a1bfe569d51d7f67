/*
 * A serializable category lookup entry above both requests and sub-categories, so one category
 * fans out to many ServicesDevelopmentInfo and many ServicesDevelopmentSubCategoryLookup objects.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentCategoryLookup
    {
        public int Id { get; set; }
        public string Category { get; set; }
        public bool Enable { get; set; }
        /// <summary>
        /// Version is nullable, so an entry can carry no version at all.
        /// </summary>
        public Nullable<int> Version { get; set; }
    
        public virtual ICollection<ServicesDevelopmentInfo> ServicesDevelopmentInfoes { get; set; }
        public virtual ICollection<ServicesDevelopmentSubCategoryLookup> ServicesDevelopmentSubCategoryLookups { get; set; }
    }
}
