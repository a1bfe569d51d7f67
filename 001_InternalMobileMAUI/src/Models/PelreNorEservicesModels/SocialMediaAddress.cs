/*
 * Holds one profile entry: a site code, a site name and the profile address, all nullable strings
 * with no validation.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class SocialMediaAddress
    {
        private string? _socialMediaCode;
        public string? SocialMediaCode { get; set; }

        private string? _socialSiteName;
        public string? SocialSiteName { get; set; }

        private string? _profileAddress;
        public string? ProfileAddress { get; set; }
    }
}
