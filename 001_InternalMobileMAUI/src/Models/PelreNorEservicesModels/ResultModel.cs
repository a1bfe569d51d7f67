namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// ResultModel
    /// </summary>
    public class ResultModel
    {
        /// <summary>
        /// Gets or Sets IsSuccess
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        public string Message { get; set; }
    }
}
