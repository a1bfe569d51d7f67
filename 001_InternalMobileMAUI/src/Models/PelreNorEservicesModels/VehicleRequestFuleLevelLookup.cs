/*
 * Serializable fuel level lookup row with an enable flag and two separate collections of vehicle
 * requests, matching the two VehicleRequest properties of this type.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class VehicleRequestFuleLevelLookup
    {
        private ICollection<VehicleRequest> _VehicleRequests1;
        private ICollection<VehicleRequest> _VehicleRequests;

        public VehicleRequestFuleLevelLookup()
        {
            // Both lists start empty and are distinct instances, so adding to one never affects
            // the other unless a setter assigns the same collection to both.
            _VehicleRequests1 = new List<VehicleRequest>();
            _VehicleRequests = new List<VehicleRequest>();
        }
        public int Id { get; set; }
        public string FuleLevel { get; set; }
        public bool Enable { get; set; }

        public virtual ICollection<VehicleRequest> VehicleRequests
        {
            get { return _VehicleRequests; }
            set { _VehicleRequests = value; }
        }
      
        public virtual ICollection<VehicleRequest> VehicleRequests1
        {
            get { return _VehicleRequests1; }
            set { _VehicleRequests1 = value; }
        }
    }
}
