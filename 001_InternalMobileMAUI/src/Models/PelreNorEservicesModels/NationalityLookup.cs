/*
 * Describes a nationality lookup entry keyed by a Guid, with its name, code and country, plus the
 * beneficiary services that reference it.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class NationalityLookup
    {
        public Guid NationalityId { internal  get; set; }
        public string NationalityName { internal  get; set; }
        public string NationalityCode { internal  get; set; }
        public string CountryName { internal  get; set; }
        /// <summary>
        /// Enabled is nullable, so an entry can also have no value at all.
        /// </summary>
        public bool? Enabled { internal  get; set; }

        public virtual ICollection<BeneficiariesService> BeneficiariesServices { internal  get; set; }
    }
}
