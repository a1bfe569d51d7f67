namespace InternalMobileMAUI.Models
{
    public class FingerPrintInfo
    {
        public string DateHijri { get; set; } = null!;
        public string FingerPrintType { get; set; } = null!;
        /// <summary>
        /// Zero when unset. The date is kept separately in DateHijri as text.
        /// </summary>
        public TimeSpan FingerPrintTime { get; set; } = TimeSpan.Zero;
        public int RequestId { get; set; }
        public string Notes { get; set; } = null!;
    }
}
