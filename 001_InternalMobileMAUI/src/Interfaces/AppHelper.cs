using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Implementations;


namespace InternalMobileMAUI.Interfaces
{
    public class AppHelper
    {
        public void Close()
        {

        }
        public void StopCaptureSms()
        {

        }
        public void DisableCaptureScreen()
        {
        }
        public void EnableCaptureScreen()
        {
        }
    }
}
