using Prism.Dialogs;
using Prism.Services;
using Prism.Ioc;

namespace InternalMobileMAUI.Extensions;

/// <summary>
/// The navigation calls the view models make in the older Prism shapes.
/// </summary>
public static class NavigationExtensions
{
    /// <summary>
    /// Adds the value unless the key is already there; returns the parameters for chaining.
    /// </summary>
    public static NavigationParameters AddIfAbsent(this NavigationParameters parameters, string key, object value)
    {
        if (!parameters.ContainsKey(key))
            parameters.Add(key, value);
        return parameters;
    }

    /// <summary>
    /// Navigates to the page, modally when useModalNavigation is true.
    /// </summary>
    public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
    {
        parameters ??= new NavigationParameters();
        if (useModalNavigation == true && !parameters.ContainsKey(KnownNavigationParameters.UseModalNavigation))
            parameters.Add(KnownNavigationParameters.UseModalNavigation, true);
        return navigationService.NavigateAsync(new Uri(name, UriKind.Relative), parameters);
    }

    /// <summary>
    /// Navigates to the page with the given parameters.
    /// </summary>
    public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, string name, KeyValuePair<string, object>[] parameters)
        => navigationService.NavigateAsync(name, new NavigationParameters(parameters));

    /// <summary>
    /// The navigation model T made from the parameters: each of its properties takes the
    /// parameter of its name.
    /// </summary>
    public static Task<T> GetNavigationModel<T>(this INavigationParameters parameters) where T : new()
    {
        var model = new T();
        foreach (var property in typeof(T).GetProperties().Where(p => parameters.ContainsKey(p.Name)))
            property.SetValue(model, Convert.ChangeType(parameters[property.Name], property.PropertyType));
        return Task.FromResult(model);
    }

    /// <summary>
    /// Opens the dialog registered under the name, with each property of the model as a parameter.
    /// </summary>
    public static Task<IDialogResult> NavigateToPopupAsync(this INavigationService navigationService, string name, object model)
    {
        var parameters = new DialogParameters();
        foreach (var property in model.GetType().GetProperties())
            parameters.Add(property.Name, property.GetValue(model));
        return ContainerLocator.Container.Resolve<IDialogService>().ShowDialogAsync(name, parameters);
    }

    /// <summary>
    /// Tells the user what went wrong on the page on top.
    /// </summary>
    public static Task HandleExceptionAsync(this INavigationService navigationService, Exception exception)
        => ContainerLocator.Container.Resolve<IPageDialogService>().DisplayAlertAsync("Error", exception.Message, AppResources.Ok);

    /// <summary>
    /// A command that opens the banner's result page with the result it is executed with (its
    /// Banner tells the page the outcome).
    /// </summary>
    public static DelegateCommand<object> CreateNavigationCMD(this INavigationService navigationService, InternalMobileMAUI.Models.Banner page)
        => new(async result => await navigationService.NavigateAsync(page.Page, new NavigationParameters
        {
            { "result", result?.GetType().GetProperty(nameof(InternalMobileMAUI.Models.Banner))?.GetValue(result) is InternalMobileMAUI.Models.Banner banner
                ? new InternalMobileMAUI.Models.ResultMessage<string> { Message = banner.Message, IsSuccess = banner.IsSuccess } : result },
        }));

    /// <summary>
    /// Shows or hides the busy state of the page on top.
    /// </summary>
    public static Task GlobalLoader(this IPageDialogService dialogService, bool show)
    {
        Application.Current.Windows[0].Page.IsBusy = show;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Tells the message, titled as a failure or a success.
    /// </summary>
    public static Task DisplayAlertPopup(this IPageDialogService dialogService, bool failed, string title, string message)
        => dialogService.DisplayAlertAsync(failed ? $"{AppResources.ErrorMessageTitle}: {title}" : title, message, AppResources.Ok);

    /// <summary>
    /// The page shows that it is busy, or no longer.
    /// </summary>
    public static Task TurnOnBusyMode(this Page page)
    {
        page.IsBusy = true;
        return Task.CompletedTask;
    }

    public static Task TurnOffBusyMode(this Page page)
    {
        page.IsBusy = false;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Shows the banner's message over the page.
    /// </summary>
    public static Task ShowBanner(this Page page, InternalMobileMAUI.Models.Banner banner, bool topShape = true)
        => CommunityToolkit.Maui.Alerts.Toast.Make(banner.Message).Show();

    /// <summary>
    /// The banner telling whether the request succeeded.
    /// </summary>
    public static Task<InternalMobileMAUI.Models.Banner> MapMessage(this bool succeeded, InternalMobileMAUI.Models.PostModel request, InternalMobileMAUI.Models.SuccessResult result)
        => Task.FromResult(new InternalMobileMAUI.Models.Banner
        {
            Page = InternalMobileMAUI.Models.Banner.SuccessSentResultDuplicateRoot.Page,
            IsSuccess = succeeded,
            Message = succeeded ? AppResources.SuccessMessageTitle : AppResources.OpreationFail,
        });

    /// <summary>
    /// The image a base64 text with that extension holds.
    /// </summary>
    public static ImageSource ToImageSource(this string base64, string extension)
        => base64 == null ? null : ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(base64)));
}
