namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// LocationModel
    /// </summary>
    public class LocationModel
    {
        /// <summary>
        /// Gets or Sets DeptCode
        /// </summary>
        public string DeptCode { get; set; }

        /// <summary>
        /// Gets or Sets DeptName
        /// </summary>
        public string DeptName { get; set; }
    }
}
