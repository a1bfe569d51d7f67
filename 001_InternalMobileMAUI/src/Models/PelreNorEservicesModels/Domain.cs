/*
 * A value with an optional description and a mandatory flag; only Description is declared
 * nullable.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{

    public class Domain

    {



        public string Value { get; set; }



        public string? Description { get; set; }



        public bool IsMandatory { get; set; }

    }



}
