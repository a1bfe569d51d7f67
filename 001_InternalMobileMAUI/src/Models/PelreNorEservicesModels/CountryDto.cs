namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{

    /// <summary>
    /// CountryDto
    /// </summary>
    public class CountryDto
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets NameEn
        /// </summary>
        public string NameEn { get; set; }

        /// <summary>
        /// Gets or Sets Nationality
        /// </summary>
        public string Nationality { get; set; }

    }
}
