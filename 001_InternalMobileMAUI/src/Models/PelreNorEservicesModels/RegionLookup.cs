/*
 * Describes a region with its name, code, optional population and enable flag, and collects the
 * cities and beneficiary services linked to it.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class RegionLookup
    {
        #region Fields and constructor
        public RegionLookup()
        {
            this.CityLookups = new HashSet<CityLookup>();
            this.BeneficiariesServices = new HashSet<BeneficiariesService>();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Unlike the int keys used by the other lookups, this key is a Guid.
        /// </summary>
        public System.Guid RegionId { get; set; }
        public string RegionName { get; set; }
        public string RegionCode { get; set; }
        public Nullable<int> Population { get; set; }
        /// <summary>
        /// Nullable, so a region can leave this unset as well as true or false.
        /// </summary>
        public Nullable<bool> Enabled { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<CityLookup> CityLookups { get; set; }
        public virtual ICollection<BeneficiariesService> BeneficiariesServices { get; set; }
        #endregion
    }

}
