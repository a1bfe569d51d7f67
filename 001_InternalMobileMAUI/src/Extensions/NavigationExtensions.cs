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
    /// Tells the user what went wrong on the page on top.
    /// </summary>
    public static Task HandleExceptionAsync(this INavigationService navigationService, Exception exception)
        => ContainerLocator.Container.Resolve<IPageDialogService>().DisplayAlertAsync("Error", exception.Message, AppResources.Ok);
}
