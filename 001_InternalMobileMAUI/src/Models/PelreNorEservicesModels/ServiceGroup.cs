/*
 * Groups services under an id and a name, holding the Services objects of the group in a
 * collection assigned through a setter-only property.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ServiceGroup
    {
        private int id;
        private string serviceName;
        private System.Collections.Generic.ICollection<Services> services;

        public int ID
        {
            set => id = value;
        }
        
        public string ServiceName
        {
            set => serviceName = value;
        }

        /// <summary>
        /// Nothing here sets each member service's ServiceGroupID or ServiceGroup to match this
        /// group.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<Services> Services
        {
            set => services = value;
        }
    }
}
