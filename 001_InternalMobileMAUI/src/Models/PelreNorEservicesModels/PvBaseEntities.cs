/*
 * Holds the data shapes that the service exchanges as JSON through Newtonsoft.Json: archive
 * response headers, fingerprint records, leave requests and leave types, cars, people, attachments
 * and establishments. Most classes only carry properties. Leave, LeaveView and LeaveTypes also
 * have [JsonIgnore] alias properties that read and write serialized fields under other names. An
 * alias and its backing field therefore share one value, and only the backing field appears in
 * JSON.
 */
using System;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    #region Archive


    /// <summary>
    /// Every header field is text, so timestamp and status are deserialized exactly as sent, with
    /// no parsing into dates or enums.
    /// </summary>
    public class ArchiveResponseHeader
    {
        public string timestamp { get; set; }
        public string appID { get; set; }
        public string status { get; set; }
        public string versionNo { get; set; }
    }
    #endregion

    #region FingerPrint
    public class FingerPrintView : ServiceBase
    {
        public string DateHijri { get; set; }

        public string FingerPrintType { get; set; }

        /// <summary>
        /// A TimeSpan, so the JSON must carry a time string that Newtonsoft can parse, such as
        /// "08:30:00". DateHijri, by contrast, stays plain text.
        /// </summary>
        public TimeSpan FingerPrintTime { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Excluded from JSON in both directions, so it is only ever set from code.
        /// </summary>
        [JsonIgnore]
        public FingerPrintInfo FingerPrintInfo { get; set; }

        /// <summary>
        /// The fingerprint request's inputs: how many, on which date, and which identity document
        /// image was downloaded for the review.
        /// </summary>
        public string Count { get; set; }
        /// <summary>
        /// Count and Date are strings and pass through unvalidated.
        /// </summary>
        public string Date { get; set; }
        public string preDownloadedDataForIrisCategoryType { get; set; }
    }
    #endregion

    #region Leave 
    public partial class Leave
    {
        public string FromDateString { get; set; }
        public string ToDateString { get; set; }
        public string FromTimeString { get; set; }
        public string ToTimeString { get; set; }
        public string RequestHijriDate { get; set; }

        public string OutTime { get; set; }
        public int LeaveRequestID { get; set; }
        public int UserID { get; set; }
        public int DismissStatusID { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// RequestId is LeaveRequestID and ClientNotes is Notes.
        /// </summary>
        [JsonIgnore]
        public int RequestId { get => LeaveRequestID; set => LeaveRequestID = value; }
        [JsonIgnore]
        public string ClientNotes { get => Notes; set => Notes = value; }
        public string Username { get; set; }
        /// <summary>
        /// The leave type's code (LeaveTypes.ItemName).
        /// </summary>
        public string Kind { get; set; }
        /// <summary>
        /// DateFrom and DateTo are LeaveStartDate and LeaveEndDate; no date is DateTime.MinValue.
        /// </summary>
        [JsonIgnore]
        public DateTime? DateFrom { get => LeaveStartDate == default ? null : LeaveStartDate; set => LeaveStartDate = value ?? default; }
        /// <summary>
        /// A null assignment stores DateTime.MinValue in LeaveEndDate, and that value reads back as
        /// null. Assigning DateTime.MinValue explicitly therefore also reads back as null.
        /// </summary>
        [JsonIgnore]
        public DateTime? DateTo { get => LeaveEndDate == default ? null : LeaveEndDate; set => LeaveEndDate = value ?? default; }
        /// <summary>
        /// These are nullable, so they serialize as null when unset. LeaveView's FromTime and
        /// ToTime are not nullable and fall back to 00:00:00.
        /// </summary>
        public TimeSpan? TimeFrom { get; set; }
        public TimeSpan? TimeTo { get; set; }
        public string CancelNotes { get; set; }

    }
    public class LeaveView
    {
        public string CreatedByPVID { get; set; }
        public string LeaveTypeDescription { get; set; }
        public int leaveTypeID { get; set; }
        /// <summary>
        /// These dates are not nullable, so a date missing from the JSON leaves DateTime.MinValue.
        /// </summary>
        public DateTime ApplyDate { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public TimeSpan FromTime { get; set; }
        public TimeSpan ToTime { get; set; }

        public string Notes { get; set; }
        public string ApprovalStatus { get; set; }

        /// <summary>
        /// Sd is FromDate, Fd FromTime, Kd the leave type code (leaveTypeID), Text the Notes and
        /// W_Status the ApprovalStatus; Msg is the message the workflow shows with it.
        /// </summary>
        [JsonIgnore]
        public DateTime Sd { get => FromDate; set => FromDate = value; }
        [JsonIgnore]
        public TimeSpan Fd { get => FromTime; set => FromTime = value; }
        /// <summary>
        /// With leaveTypeID 3, the getter yields "3", and setting "3" stores 3 through ToInt. This
        /// text form matches LeaveTypes.ItemName for the same ID, so a view can be paired with its
        /// type by comparing strings.
        /// </summary>
        [JsonIgnore]
        public string Kd { get => leaveTypeID.ToString(); set => leaveTypeID = value.ToInt(); }
        [JsonIgnore]
        public string Text { get => Notes; set => Notes = value; }
        [JsonIgnore]
        public string W_Status { get => ApprovalStatus; set => ApprovalStatus = value; }
        /// <summary>
        /// Unlike the aliases above, Msg has its own storage and is serialized.
        /// </summary>
        public string Msg { get; set; }

    }

    public partial class LeaveTypes
    {
        public int LeaveTypeID { get; set; }
        public string LeaveTypeDescription { get; set; }

        /// <summary>
        /// The type's code as text, as LeaveView.Kd and Leave.Kind hold it.
        /// </summary>
        [JsonIgnore]
        public string ItemName => LeaveTypeID.ToString();
    }
    #endregion



    #region PVMoballegh
    public class PVCar
    {
        public string LicensePlate { get; set; }
        public string Colour { get; set; }
        public bool SaudiRegisteredCar { get; set; }
        public string Name { get; set; }
        public string Maker { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        public string Id { get; set; }
        public string XRMID { get; set; }
        public string Owner { get; set; }
        public string Recorder { get; set; }
        public string CarRole { get; set; }
        /// <summary>
        /// VehicleType is numeric while the other car details are strings. SaudiRegisteredCar is
        /// false when absent.
        /// </summary>
        public int VehicleType { get; set; }
    }

    public class PVMoballegh
    {
        public string FirstName { get; set; }

        public string MaritalStaus { get; set; }

        public string MaritalStausCode { get; set; }

        public string Nationality { get; set; }

        public string NationalityCode { get; set; }

        public string Mobile { get; set; }

        public string NationalId { get; set; }

        public string Id { get; set; }

        public string XRMID { get; set; }

        public string Age { get; set; }

        public string JobTitle { get; set; }

        public string JobTitleCode { get; set; }

        public string Address { get; set; }

        /// <summary>
        /// This flag defaults to false when the JSON omits it.
        /// </summary>
        public bool ReceiveBalaghNoInSMS { get; set; }
    }
    #endregion

    #region PVAttachment
    public class PVAttachment
    {
        public string XRMID { get; set; }

        public string FileName { get; set; }

        public string FileDescription { get; set; }

        public string NoteText { get; set; }

        public string MimeType { get; set; }

        /// <summary>
        /// FileSizeInBytes is an int, so it cannot represent sizes above 2,147,483,647 bytes.
        /// </summary>
        public string Content { get; set; }
        public int CreatedBy { get; set; }
        public int FileSizeInBytes { get; set; }

        /// <summary>
        /// By default Newtonsoft writes these enums as their numeric values unless a string
        /// converter is configured.
        /// </summary>
        public AnnotationType AttachmentType { get; set; }
        public ObjectTypes ObjectType { get; set; }

    }
    #endregion

    #region PVMunshaat
    public class PVMunshaat
    {
        public string Id { get; set; }
        public string ArabicName { get; set; }
        /// <summary>
        /// EnglishName is the only property declared as string?, which marks it as the one name
        /// allowed to be absent.
        /// </summary>
        public string? EnglishName { get; set; }
        public string CommercialNumber { get; set; }
        public string MainType { get; set; }
        public string MainTypeCode { get; set; }
        public string SubType { get; set; }
        public string SubTypeCode { get; set; }
        public string WorkdDetail { get; set; }
        public string PrimaryContact { get; set; }
        public string PrimaryContactRole { get; set; }
        public string PrimaryContactRoleCode { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
    }
    #endregion
}
