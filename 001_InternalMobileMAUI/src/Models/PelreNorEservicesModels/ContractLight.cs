/*
 * Reduced contract shape that carries only an id, a name and a year, with no branch or pricing
 * fields.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{

    public class ContractLight

    {

        public int ContractId { get; set; }

        public string ContractName { get; set; }

        public int ContractYear { get; set; }





    }

}
