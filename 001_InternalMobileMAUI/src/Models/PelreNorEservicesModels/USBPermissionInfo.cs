/*
 * Serializable record of a USB permission request, holding the reasons and computer name. Its
 * permission type id is nullable, so a request may have no type, and it links to the shared
 * request and the type lookup.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{

    [Serializable]
    public class USBPermissionInfo
    {
        public int RequestId { get; set; }
        public string RequestReasons { get; set; }
        public string ComputerName { get; set; }
        public Nullable<int> PermissionTypeId { get; set; }

        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }

        public virtual USBPermissionTypeLookup USBPermissionTypeLookup { get; set; }
    }
}
