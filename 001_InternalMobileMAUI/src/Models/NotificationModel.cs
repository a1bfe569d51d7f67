/*
 * Holds one notification's message, title and time as plain strings; IsRead starts true, and these
 * auto-properties raise no change events.
 */
using Prism.Mvvm;

namespace InternalMobileMAUI.Models
{
    public class NotificationModel : BindableBase
    {
        public string Message { get; set; } = null!;
        public string Title { get; set; } = null!;
        public string Time { get; set; } = null!;
        public bool IsRead { get; set; } = true;

    }
}
