/*
 * Serializable lookup row for a USB permission type, with an enable flag, a group name and the
 * permission requests that use it.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class USBPermissionTypeLookup
    {
        private ICollection<USBPermissionInfo> _USBPermissionInfoes;

        public USBPermissionTypeLookup()
        {
            // Starting with an empty list means a new row's collection is not null unless a caller
            // assigns null through the setter.
            _USBPermissionInfoes = new List<USBPermissionInfo>();
        }
        public int Id { get; set; }
        
        public string USBPermissionType { get; set; }
        public bool Enable { get; set; }
        public string GroupName { get; set; }

        public virtual ICollection<USBPermissionInfo> USBPermissionInfoes
        {
            get { return _USBPermissionInfoes; }
            set { _USBPermissionInfoes = value; }
        }
    }
}
