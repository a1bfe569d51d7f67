// Stand-in for CommunityToolkit.Maui's popups (v1 style: CommunityToolkit.Maui.Views.Popup, shown with
// ShowPopup/ShowPopupAsync from CommunityToolkit.Maui.Extensions). A popup is shown as a modal page
// holding it; closing it pops that page and gives its result.
using CommunityToolkit.Maui.Views;

namespace CommunityToolkit.Maui.Views
{
    /// <summary>
    /// Content shown over the current page until it is closed.
    /// </summary>
    public class Popup : ContentView
    {
        private TaskCompletionSource<object> _result;
        private INavigation _navigation;
        private ContentPage _holder;

        /// <summary>
        /// Shows the popup over the page and waits until it is closed.
        /// </summary>
        internal async Task<object> OpenAsync(Page page)
        {
            if (_holder != null)
                throw new InvalidOperationException("The popup is already shown.");
            _result = new TaskCompletionSource<object>();
            _navigation = page.Navigation;
            _holder = new PopupHolder(this);
            await _navigation.PushModalAsync(_holder);
            return await _result.Task;
        }

        /// <summary>
        /// Closes the popup with the result that ShowPopupAsync returns.
        /// </summary>
        public void Close(object result = null) => _ = CloseAsync(result);

        /// <summary>
        /// Closes the popup with the result that ShowPopupAsync returns, and waits until it is gone.
        /// </summary>
        public async Task CloseAsync(object result = null, CancellationToken token = default)
        {
            token.ThrowIfCancellationRequested();
            var holder = _holder;
            if (holder == null)
                return;
            _holder = null;
            if (_navigation.ModalStack.LastOrDefault() == holder)
                await _navigation.PopModalAsync();
            holder.Content = null;
            _result.TrySetResult(result);
        }

        /// <summary>
        /// The modal page that holds a shown popup; the back button closes the popup with no result.
        /// </summary>
        private sealed class PopupHolder : ContentPage
        {
            private readonly Popup _popup;

            public PopupHolder(Popup popup)
            {
                _popup = popup;
                Content = popup;
            }

            protected override bool OnBackButtonPressed()
            {
                _popup.Close();
                return true;
            }
        }
    }
}

namespace CommunityToolkit.Maui.Extensions
{
    /// <summary>
    /// Shows popups over a page.
    /// </summary>
    public static class PopupExtensions
    {
        /// <summary>
        /// Shows the popup over the page without waiting for it.
        /// </summary>
        public static void ShowPopup(this Page page, Popup popup) => _ = popup.OpenAsync(page);

        /// <summary>
        /// Shows the popup over the page; the task ends with the result it is closed with.
        /// </summary>
        public static Task<object> ShowPopupAsync(this Page page, Popup popup) => popup.OpenAsync(page);
    }
}
