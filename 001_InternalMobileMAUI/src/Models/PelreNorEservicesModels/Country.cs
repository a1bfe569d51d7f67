/*
 * Holds a numeric country code with Arabic and English nationality names, each settable but not
 * readable from outside.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Country
    {
        int code;
        string nationalityAr;
        string nationalityEn;
        public int Code { set => code = value; }
        public string NationalityAr { set => nationalityAr = value; }
        public string NationalityEn { set => nationalityEn = value; }
    }
}
