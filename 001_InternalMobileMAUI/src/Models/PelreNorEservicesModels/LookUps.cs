/*
 * Flat view classes for city, delivery level and region lookups, beside a serializable delivery
 * level class that also carries collections of beneficiary and AG service requests.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// Same scalar members as CityLookup but with no navigation properties, so it carries no
    /// related objects.
    /// </summary>
    public class CityLookupView
    {
        public Guid CityId { get; set; }
        public string CityName { get; set; }
        public Guid? RegionId { get; set; }
        public string CityCode { get; set; }
        public bool? Enabled { get; set; }
    }

    public class DeliverylevelLookupView
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
    }

    [Serializable]
    public class DeliverylevelLookup
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public virtual ICollection<BeneficiariesService> BeneficiariesServices { get; set; } = new List<BeneficiariesService>();

        public virtual ICollection<AGServicesRequest> AGServicesRequests { get; set; } = new List<AGServicesRequest>();
    }

    /// <summary>
    /// Population and Enabled are nullable, so a missing value stays distinct from zero or false.
    /// </summary>
    public class RegionLookupView
    {
        public Guid RegionId { get; set; }
        public string RegionName { get; set; }
        public string RegionCode { get; set; }
        public int? Population { get; set; }
        public bool? Enabled { get; set; }
    }
}
