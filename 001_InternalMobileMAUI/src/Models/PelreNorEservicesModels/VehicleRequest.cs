/*
 * Serializable record of a vehicle request, keyed by RequestId and linked to its shared
 * ServicesUsersRequest. It holds the requested period, passenger count, driver choice and
 * justification. It also holds defect text, speedometer readings and fuel level ids and liters.
 * The defect and speedometer fields are each paired with a nullable bool flag, while the fuel
 * fields have none.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class VehicleRequest
    {
        public int RequestId { get; set; }
        /// <summary>
        /// The period is stored twice, as strings here and as DateTime values in DateFromG and
        /// DateToG; nothing in this class keeps the two in step.
        /// </summary>
        public string DateFromH { get; set; }
        public string DateToH { get; set; }

        public DateTime DateFromG { get; set; }
        public DateTime DateToG { get; set; }
        public int PassengersNumber { get; set; }
        public bool WithDriver { get; set; }
        public string DriverPVID { get; set; }
        public string Justification { get; set; }
        public string VehicleId { get; set; }
        public string DefectsBeforeReceipt { get; set; }
        public string DefectsAfterDriverReceipt { get; set; }

        public string DefectsAfterReceivedByMovement { get; set; }
        /// <summary>
        /// These flags are bool?, so null is a third state alongside true and false, and readers
        /// must handle it separately.
        /// </summary>
        public bool? isDefectsBeforeReceipt { get; set; }
        public bool? isDefectsAfterDriverReceipt { get; set; }

        public bool? isDefectsAfterReceivedByMovement { get; set; }
        public int? SpeedoMeterByMovement { get; set; }
        public bool? isSpeedoMeterByMovement { get; set; }
        public int? SpeedoMeterBeforeByMovement { get; set; }
        public bool? isSpeedoMeterBeforeByMovement { get; set; }
        public int? FuellevelBeforeReceiptByMovementId { get; set; }
        public int? FuellevelAfterReceiptByMovementId { get; set; }
        public int? FuelLiterBeforeReceiptByMovement { get; set; }
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        /// <summary>
        /// Both properties use the same lookup type, matching that lookup's two collections,
        /// VehicleRequests and VehicleRequests1.
        /// </summary>
        public virtual VehicleRequestFuleLevelLookup VehicleRequestFuleLevelLookup { get; set; }
        public virtual VehicleRequestFuleLevelLookup VehicleRequestFuleLevelLookup1 { get; set; }
    }
}
