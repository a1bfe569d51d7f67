using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using System;
using System.Threading.Tasks;

namespace InternalMobileMAUI.NativeApi
{
    public static class DeviceSecurity
    {
        public static async Task<string> CheckDeviceSecurity()
        {
            try
            {

                var r1 = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration("PRO Mobile", "Access requires fingerprint/face authentication"));
            }
            catch
            {

            }

            return "";
        }
    }
}
