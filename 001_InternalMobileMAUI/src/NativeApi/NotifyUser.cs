/*
 * Static toast helper that takes a message, a NotificationType and a short-or-long flag whose
 * default is short.
 */
using System.Threading.Tasks;
using Microsoft.Maui.Controls.Internals;
using InternalMobileMAUI.Enums;

[assembly: Microsoft.Maui.Controls.Dependency(typeof(InternalMobileMAUI.NativeApi.NotifyUser))]
namespace InternalMobileMAUI.NativeApi
{
    public static class NotifyUser
    {
        public static async Task DisplayToastAsync(string message, NotificationType type,bool isShort=true)
        {
            ;
        }
    }
}
