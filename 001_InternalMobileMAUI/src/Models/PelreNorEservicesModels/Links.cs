/*
 * Records a link URL with creation and modification audit fields and the ServiceLinks entries that
 * use it; every property has only a setter.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Links
    {
        private int id;
        private string url;
        private string createdBy;
        /// <summary>
        /// A DateTime field left unset stays at DateTime.MinValue, unlike ModifiedOn, which is null
        /// until assigned.
        /// </summary>
        private System.DateTime createdOn;
        private string modifiedBy;
        /// <summary>
        /// Nullable so a link that was never modified can carry no value; HasValue is false in that
        /// case.
        /// </summary>
        private System.Nullable<System.DateTime> modifiedOn;
        private System.Collections.Generic.ICollection<ServiceLinks> serviceLinks;

        public int ID
        {
            set => id = value;
        }
        
        public string Url
        {
            set => url = value;
        }
        
        public string CreatedBy
        {
            set => createdBy = value;
        }
        
        public System.DateTime CreatedOn
        {
            set => createdOn = value;
        }
        
        public string ModifiedBy
        {
            set => modifiedBy = value;
        }
        
        public System.Nullable<System.DateTime> ModifiedOn
        {
            set => modifiedOn = value;
        }

        public virtual System.Collections.Generic.ICollection<ServiceLinks> ServiceLinks
        {
            set => serviceLinks = value;
        }
    }
}
