/*
 * City lookup record with identity, name, code and an optional region link, plus navigations to
 * its region and related beneficiary services.
 */
using System;
using System.Collections.Generic;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class CityLookup
{
    public Guid CityId { get; set; }

    public string CityName { get; set; }

    public Guid? RegionId { get; set; }

    public string CityCode { get; set; }

    public bool? Enabled { get; set; }

    public virtual RegionLookup RegionLookup { get; set; }

    public virtual ICollection<BeneficiariesService> BeneficiariesServices { get; set; } = new List<BeneficiariesService>();
}
