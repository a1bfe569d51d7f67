/*
 * Holds one device entry with code, name and type text plus an integer Total that reads 0 unless
 * it is set.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class SpentDevices
    {
        private string? _code;
        public string? Code { get; set; }

        private string? _name;
        public string? Name { get; set; }

        private string? _deviceType;
        public string? DeviceType { get; set; }

        private int _total;
        public int Total { get; set; }
    }
}
