/*
 * Holds a vehicle's model, plate number and car type as strings, each assigned through a
 * write-only setter; the class gives no way to read them back.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Vehicle
    {
        string _Model;
        string _PlateNo;
        string _CarType;

        public string Model
        {
            set
            {
                this._Model = value;
            }
        }
        public string PlateNo
        {
            set
            {
                this._PlateNo = value;
            }
        }
        public string CarType
        {
            set
            {
                this._CarType = value;
            }
        }
    }
}
