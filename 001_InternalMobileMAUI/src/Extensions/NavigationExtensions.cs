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
}
