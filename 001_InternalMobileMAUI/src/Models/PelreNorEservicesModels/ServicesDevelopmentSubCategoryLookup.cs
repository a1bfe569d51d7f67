/*
 * A serializable sub-category lookup entry with a Category name and SideCode that can hang under a
 * parent category and is referenced by many requests.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentSubCategoryLookup
    {
        public int Id { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// MainCategoryId is nullable, so a sub-category can exist without a parent category.
        /// </summary>
        public Nullable<int> MainCategoryId { get; set; }
        public string SideCode { get; set; }
        /// <summary>
        /// Enable is bool? here, unlike the plain bool in the other lookups, so a sub-category can
        /// have no enabled state at all.
        /// </summary>
        public Nullable<bool> Enable { get; set; }
    
        public virtual ServicesDevelopmentCategoryLookup ServicesDevelopmentCategoryLookup { get; set; }
        public virtual ICollection<ServicesDevelopmentInfo> ServicesDevelopmentInfoes { get; set; }
    }
}
