// Stand-in for Prism.Dialogs, Prism.Services, Prism.AppModel and the UsePrism start-up of the
// Prism.DryIoc.Maui package.
using System.Reflection;
using Prism.Ioc;
using Prism.Navigation;

namespace Prism.Dialogs
{
    public enum ButtonResult
    {
        Abort = 3,
        Cancel = 2,
        Ignore = 5,
        No = 7,
        None = 0,
        OK = 1,
        Retry = 4,
        Yes = 6,
    }

    public interface IDialogResult
    {
        Exception Exception { get; }
        IDialogParameters Parameters { get; }
        ButtonResult Result { get; }
    }

    public class DialogResult : IDialogResult
    {
        public Exception Exception { get; set; }
        public IDialogParameters Parameters { get; set; } = new DialogParameters();
        public ButtonResult Result { get; set; } = ButtonResult.None;
    }

    /// <summary>
    /// What a dialog's view model calls to close itself.
    /// </summary>
    public readonly struct DialogCloseListener
    {
        private readonly Action<IDialogResult> _callback;

        internal DialogCloseListener(Action<IDialogResult> callback) => _callback = callback;

        public bool IsSet => _callback != null;

        public void Invoke() => Invoke(new DialogParameters(), ButtonResult.None);

        public void Invoke(IDialogParameters parameters) => Invoke(parameters, ButtonResult.None);

        public void Invoke(ButtonResult result) => Invoke(new DialogParameters(), result);

        public void Invoke(IDialogParameters parameters, ButtonResult result)
            => _callback?.Invoke(new DialogResult { Parameters = parameters ?? new DialogParameters(), Result = result });
    }

    public interface IDialogAware
    {
        bool CanCloseDialog();
        void OnDialogClosed();
        void OnDialogOpened(IDialogParameters parameters);
        DialogCloseListener RequestClose { get; }
    }

    public interface IDialogService
    {
        void ShowDialog(string name, IDialogParameters parameters, DialogCallback callback);
    }

    /// <summary>
    /// Receives the result when a dialog closes.
    /// </summary>
    public sealed class DialogCallback
    {
        private readonly Action<IDialogResult> _action;

        public DialogCallback(Action<IDialogResult> action) => _action = action;

        public void Invoke(IDialogResult result) => _action?.Invoke(result);
    }

    public static class IDialogServiceExtensions
    {
        public static Task<IDialogResult> ShowDialogAsync(this IDialogService dialogService, string name, IDialogParameters parameters = null)
        {
            var done = new TaskCompletionSource<IDialogResult>();
            dialogService.ShowDialog(name, parameters ?? new DialogParameters(), new DialogCallback(r => done.TrySetResult(r)));
            return done.Task;
        }

        public static void ShowDialog(this IDialogService dialogService, string name, IDialogParameters parameters = null)
            => dialogService.ShowDialog(name, parameters ?? new DialogParameters(), new DialogCallback(null));
    }

    /// <summary>
    /// Shows the registered dialog view as a modal page over the current page.
    /// </summary>
    internal sealed class DialogService : IDialogService
    {
        private readonly PrismContainer _container;

        public DialogService(PrismContainer container) => _container = container;

        public async void ShowDialog(string name, IDialogParameters parameters, DialogCallback callback)
        {
            try
            {
                if (!_container.Dialogs.TryGetValue(name, out var registration))
                    throw new KeyNotFoundException($"No dialog is registered as '{name}'.");
                var view = PrismContainer.Resolve(_container.Provider, registration.View);
                var viewModelType = registration.ViewModel ?? Prism.Mvvm.ViewModelLocator.FindViewModel(registration.View);
                var bindable = (BindableObject)view;
                if (bindable.BindingContext == null && viewModelType != null)
                    bindable.BindingContext = PrismContainer.Resolve(_container.Provider, viewModelType);
                if (bindable.BindingContext is not IDialogAware aware)
                    throw new InvalidOperationException($"The dialog '{name}' has no IDialogAware view model.");

                // A view that is a Page is pushed modally as it is, and any other view is put in a
                // plain ContentPage titled with the dialog name; Prism for MAUI instead hosts the
                // dialog view in its own dialog container page, shown modally over a mask.
                var page = view as Page ?? new ContentPage { Content = (View)view, BindingContext = bindable.BindingContext, Title = name };
                var navigation = (Application.Current.Windows.FirstOrDefault()?.Page ?? Application.Current.MainPage).Navigation;
                var closed = false;
                SetListener(aware, new DialogCloseListener(async result =>
                {
                    if (closed || !aware.CanCloseDialog())
                        return;
                    closed = true;
                    if (navigation.ModalStack.Contains(page))
                        await navigation.PopModalAsync(false);
                    aware.OnDialogClosed();
                    callback?.Invoke(result);
                }));
                aware.OnDialogOpened(parameters);
                await navigation.PushModalAsync(page, false);
            }
            catch (Exception ex)
            {
                callback?.Invoke(new DialogResult { Exception = ex });
            }
        }

        /// <summary>
        /// Sets every DialogCloseListener field of the view model, such as an auto property's backing field.
        /// </summary>
        private static void SetListener(IDialogAware aware, DialogCloseListener listener)
        {
            for (var type = aware.GetType(); type != null; type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.FieldType == typeof(DialogCloseListener))
                        field.SetValue(aware, listener);
        }
    }
}

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);
        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);
        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
    }

    internal sealed class PageDialogService : IPageDialogService
    {
        private static Page Page => PageNavigationService.CurrentPage;

        public Task DisplayAlertAsync(string title, string message, string cancelButton)
            => Page.DisplayAlert(title, message, cancelButton);

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton)
            => Page.DisplayAlert(title, message, acceptButton, cancelButton);

        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons)
            => Page.DisplayActionSheet(title, cancelButton, destroyButton, otherButtons);
    }
}

namespace Prism.AppModel
{
    public interface IApplicationLifecycleAware
    {
        void OnResume();
        void OnSleep();
    }
}

namespace Prism.DryIoc
{
    using Prism.AppModel;
    using Prism.Dialogs;
    using Prism.Services;

    /// <summary>
    /// Configures the container and the first navigation of the app.
    /// </summary>
    public sealed class PrismAppBuilder
    {
        internal PrismContainer Container { get; }
        internal Func<IContainerProvider, INavigationService, Task> OnCreateWindow { get; private set; }

        internal PrismAppBuilder(MauiAppBuilder builder)
        {
            Container = new PrismContainer(builder.Services);
            builder.Services.AddSingleton(Container);
            builder.Services.AddSingleton<IContainerProvider>(Container);
            builder.Services.AddScoped<PageAccessor>();
            builder.Services.AddScoped<INavigationService, PageNavigationService>();
            builder.Services.AddSingleton<IDialogService, DialogService>();
            builder.Services.AddSingleton<IPageDialogService, PageDialogService>();
            builder.Services.AddSingleton<IMauiInitializeService>(new PrismInitializer(this));
            builder.Services.AddScoped<IMauiInitializeScopedService>(_ => new PrismInitializer(this));
        }

        public PrismAppBuilder RegisterTypes(Action<IContainerRegistry> registerTypes)
        {
            registerTypes(Container);
            return this;
        }

        public PrismAppBuilder CreateWindow(Func<IContainerProvider, INavigationService, Task> createWindow)
        {
            OnCreateWindow = createWindow;
            return this;
        }

        public PrismAppBuilder CreateWindow(Func<INavigationService, Task> createWindow)
            => CreateWindow((_, navigation) => createWindow(navigation));

        public PrismAppBuilder CreateWindow(string uri)
            => CreateWindow(navigation => navigation.NavigateAsync(uri));
    }

    /// <summary>
    /// Sets the container when the app is built and runs the first navigation when the host opens
    /// the window scope.
    /// </summary>
    internal sealed class PrismInitializer : IMauiInitializeService, IMauiInitializeScopedService
    {
        private readonly PrismAppBuilder _builder;

        public PrismInitializer(PrismAppBuilder builder) => _builder = builder;

        public void Initialize(IServiceProvider services)
        {
            if (ContainerLocator.Container == null || _builder.Container.Provider == null)
            {
                _builder.Container.Provider = services;
                ContainerLocator.Container = _builder.Container;
                return;
            }
            var navigation = services.GetRequiredService<INavigationService>();
            if (_builder.OnCreateWindow != null)
                _ = _builder.OnCreateWindow(_builder.Container, navigation);
            var window = Application.Current?.Windows.FirstOrDefault();
            if (window != null)
            {
                window.Stopped += (_, _) => PageNavigationService.Raise<IApplicationLifecycleAware>(PageNavigationService.CurrentPage, a => a.OnSleep());
                window.Resumed += (_, _) => PageNavigationService.Raise<IApplicationLifecycleAware>(PageNavigationService.CurrentPage, a => a.OnResume());
            }
        }
    }

    public static class PrismAppExtensions
    {
        public static MauiAppBuilder UsePrism(this MauiAppBuilder builder, Action<PrismAppBuilder> configure)
        {
            configure(new PrismAppBuilder(builder));
            return builder;
        }
    }
}
