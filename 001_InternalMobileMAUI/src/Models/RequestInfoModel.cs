/*
 * Pairs one user's details with the list of levels of a request.
 */
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Models
{
    public class RequestInfoModel
    {
        public UserInfo UserInfo { get; set; } = null!;
        public List<RequestLevel> RequestLevels { get; set; } = null!;
    }
}
