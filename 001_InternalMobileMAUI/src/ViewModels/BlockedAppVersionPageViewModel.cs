/*
 * An empty Prism bindable view model that exposes no properties or commands.
 */
using Prism.Mvvm;

namespace InternalMobileMAUI.ViewModels
{
    public class BlockedAppVersionPageViewModel : BindableBase
    {
    }
}
