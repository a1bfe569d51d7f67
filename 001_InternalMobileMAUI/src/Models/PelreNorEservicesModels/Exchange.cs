/*
 * Two plain data shapes, each pairing a Code string with a text label; nothing here checks the
 * code or links it to its label.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ExchangeClassification
    {
        private string? _code;
        public string? Code { get; set; }

        private string? _description;
        public string? Description { get; set; }
    }

    public class ExchangeItems
    {
        private string? _code;
        public string? Code { get; set; }

        private string? _name;
        public string? Name { get; set; }
    }
}
