/*
 * Static holder of CloseApp, which takes no arguments and returns nothing.
 */
namespace InternalMobileMAUI.NativeApi
{
    public static  class CloseApplication
    {
        public static void CloseApp()
        {
            
        }
    }
}
