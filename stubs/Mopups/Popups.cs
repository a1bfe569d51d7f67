// Stand-in for the Mopups package: PopupPage and the popup stack (MopupService.Instance). A popup is
// pushed as a modal page over the window's page, so it shows on top of everything else.
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Pages
{
    /// <summary>
    /// A page shown over the current page through the popup stack.
    /// </summary>
    public class PopupPage : ContentPage
    {
    }
}

namespace Mopups.Interfaces
{
    /// <summary>
    /// The stack of popups shown over the app's pages.
    /// </summary>
    public interface IPopupNavigation
    {
        /// <summary>
        /// The popups shown, the top one last.
        /// </summary>
        IReadOnlyList<PopupPage> PopupStack { get; }

        /// <summary>
        /// Shows the popup on top.
        /// </summary>
        Task PushAsync(PopupPage page, bool animate = true);

        /// <summary>
        /// Closes the top popup; throws when none is shown.
        /// </summary>
        Task PopAsync(bool animate = true);

        /// <summary>
        /// Closes every popup.
        /// </summary>
        Task PopAllAsync(bool animate = true);
    }
}

namespace Mopups.Services
{
    /// <summary>
    /// Holds the app's popup stack.
    /// </summary>
    public static class MopupService
    {
        /// <summary>
        /// The popup stack of the app's window.
        /// </summary>
        public static IPopupNavigation Instance { get; } = new PopupNavigation();
    }

    /// <summary>
    /// Shows popups as modal pages of the window's page and keeps their stack.
    /// </summary>
    internal sealed class PopupNavigation : IPopupNavigation
    {
        private readonly List<PopupPage> _stack = new();

        private static INavigation Navigation => Application.Current.Windows[0].Page.Navigation;

        /// <summary>
        /// The popups still shown: one closed with the device's back button leaves the stack too.
        /// </summary>
        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                _stack.RemoveAll(page => !Navigation.ModalStack.Contains(page));
                return _stack.ToList();
            }
        }

        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            _stack.Add(page);
            await Navigation.PushModalAsync(page, animate);
        }

        public Task PopAsync(bool animate = true)
        {
            var top = PopupStack.LastOrDefault() ?? throw new InvalidOperationException("PopupStack is empty");
            return RemoveAsync(top, animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            while (PopupStack.Count > 0)
                await PopAsync(animate);
        }

        /// <summary>
        /// Takes the popup off the modal stack; pages pushed over it are put back.
        /// </summary>
        private async Task RemoveAsync(PopupPage page, bool animate)
        {
            var above = new Stack<Page>();
            while (Navigation.ModalStack.Count > 0 && Navigation.ModalStack[^1] != page)
                above.Push(await Navigation.PopModalAsync(false));
            _stack.Remove(page);
            await Navigation.PopModalAsync(animate && above.Count == 0);
            while (above.Count > 0)
                await Navigation.PushModalAsync(above.Pop(), false);
        }
    }
}
