namespace InternalMobileMAUI.Models
{
    /// <summary>
    /// Generic id and value pair, with both sides held as strings.
    /// </summary>
    public class IdValueModel
    {
        public string Id { get; set; } = null!;
        public string Value { get; set; } = null!;
    }
}
