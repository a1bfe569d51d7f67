/*
 * Holds a visitor id and a check-out time, each assigned through a setter-only property and kept
 * in a private field.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class CheckOutItem
    {
        private int visitorId;
        private System.DateTime dateTimeOut;

        public int VisitorId
        {
            set => visitorId = value;
        }

        public System.DateTime DateTimeOut
        {
            set => dateTimeOut = value;
        }
    }
}
