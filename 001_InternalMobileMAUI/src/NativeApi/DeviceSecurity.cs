/*
 * Wraps the Plugin.Fingerprint biometric prompt in a single string result that callers can test
 * for emptiness.
 */
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using System;
using System.Threading.Tasks;

namespace InternalMobileMAUI.NativeApi
{
    public static class DeviceSecurity
    {
        /// <summary>
        /// Asks for the owner's fingerprint or face; "" when recognised, else why not.
        /// </summary>
        public static async Task<string> CheckDeviceSecurity()
        {
            try
            {

                // The two configuration strings are the dialog title and the reason shown to the
                // user.
                var result = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration("PRO Mobile", "Access requires fingerprint/face authentication"));
                // On refusal the plugin's message is preferred; if it is null, the name of the
                // Status value is returned.
                if (!result.Authenticated)
                    return result.ErrorMessage ?? result.Status.ToString();
            }
            catch (Exception ex)
            {
                // Exceptions from the plugin come back as their message instead of propagating to
                // the caller.
                return ex.Message;
            }

            return "";
        }
    }
}
