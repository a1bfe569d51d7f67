namespace InternalMobileMAUI.Helpers
{
    public class API
    {
        /// <summary>
        /// Const values are copied into callers at compile time; rebuild dependent code after
        /// changing them.
        /// </summary>
        public const string BaseAddress = "https://mobile-gateway.example/gateway/inbound";
        public const string External = "https://external-services.example";
        /// <summary>
        /// The Firebase realtime database of the device records.
        /// </summary>
        public const string Firebase = "https://internal-mobile.firebaseio.example";
    }
}
