// Stand-in for Prism.Navigation of the Prism.DryIoc.Maui package: navigation by registered name, with
// '/'-separated paths, view-model wiring by naming convention and the page lifecycle calls.
using Prism.Ioc;

namespace Prism.Navigation
{
    public interface INavigationResult
    {
        bool Success { get; }
        Exception Exception { get; }
    }

    public interface IInitialize
    {
        void Initialize(INavigationParameters parameters);
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);
        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware
    {
    }

    public interface IDestructible
    {
        void Destroy();
    }

    public interface INavigationService
    {
        Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters);
        Task<INavigationResult> GoBackAsync(INavigationParameters parameters);
        Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters);
        Task<INavigationResult> SelectTabAsync(string name, INavigationParameters parameters);
    }

    public static class INavigationServiceExtensions
    {
        public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, string name)
            => navigationService.NavigateAsync(name, null);

        public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, string name, INavigationParameters parameters)
            => navigationService.NavigateAsync(new Uri(name, UriKind.Relative), parameters);

        public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, Uri uri)
            => navigationService.NavigateAsync(uri, null);

        public static Task<INavigationResult> GoBackAsync(this INavigationService navigationService)
            => navigationService.GoBackAsync(null);

        public static Task<INavigationResult> GoBackToRootAsync(this INavigationService navigationService)
            => navigationService.GoBackToRootAsync(null);

        public static Task<INavigationResult> SelectTabAsync(this INavigationService navigationService, string name)
            => navigationService.SelectTabAsync(name, null);
    }

    internal sealed class NavigationResult : INavigationResult
    {
        public bool Success { get; init; }
        public Exception Exception { get; init; }
    }

    /// <summary>
    /// Holds the page that a scope's navigation service navigates from.
    /// </summary>
    internal sealed class PageAccessor
    {
        public Page Page { get; set; }
    }

    internal sealed class PageNavigationService : INavigationService
    {
        private readonly PrismContainer _container;
        private readonly PageAccessor _accessor;

        public PageNavigationService(PrismContainer container, PageAccessor accessor)
        {
            _container = container;
            _accessor = accessor;
        }

        private static Window Window => Application.Current?.Windows.FirstOrDefault();

        private static Page RootPage => Window?.Page ?? Application.Current?.MainPage;

        /// <summary>
        /// The page on top: the last modal page, else the top of the root's navigation stack.
        /// </summary>
        internal static Page CurrentPage
        {
            get
            {
                var root = RootPage;
                var modal = root?.Navigation.ModalStack.LastOrDefault();
                return Top(modal ?? root);
            }
        }

        private static Page Top(Page page) => page switch
        {
            // An empty navigation page is the top itself, so the first page goes into its stack.
            NavigationPage { CurrentPage: null } nav => nav,
            NavigationPage nav => Top(nav.CurrentPage),
            FlyoutPage flyout => Top(flyout.Detail),
            TabbedPage tabs => Top(tabs.CurrentPage),
            _ => page,
        };

        private Page FromPage => _accessor.Page ?? CurrentPage;

        public async Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters)
        {
            try
            {
                parameters ??= new NavigationParameters();
                var path = uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString;
                // Only the text after the first '?' is read as parameters, and that '?' also ends
                // the path. For example, 'A?id=1/B' drops page B and gives id the value '1/B'.
                // Prism reads a query for each segment and hands it to that segment's page.
                var query = path.IndexOf('?');
                if (query >= 0)
                {
                    foreach (var pair in path[(query + 1)..].Split('&', StringSplitOptions.RemoveEmptyEntries))
                    {
                        var kv = pair.Split('=', 2);
                        parameters.Add(Uri.UnescapeDataString(kv[0]), kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : null);
                    }
                    path = path[..query];
                }
                var absolute = uri.IsAbsoluteUri || path.StartsWith('/');
                var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (segments.Length == 0)
                    throw new ArgumentException("No page to navigate to.", nameof(uri));

                var pages = new List<Page>();
                foreach (var segment in segments)
                    pages.Add(CreatePage(segment));

                var modal = parameters.ContainsKey(KnownNavigationParameters.UseModalNavigation)
                    && parameters.GetValue<bool>(KnownNavigationParameters.UseModalNavigation);
                var from = FromPage;
                var previous = Top(from);

                // A NavigationPage segment takes the segments after it as its stack.
                Page first = null;
                NavigationPage holder = null;
                var toPush = new List<Page>();
                foreach (var page in pages)
                {
                    if (holder != null)
                    {
                        await holder.PushAsync(page, false);
                        continue;
                    }
                    if (page is NavigationPage nav)
                        holder = nav;
                    if (first == null && absolute)
                        first = page;
                    else
                        toPush.Add(page);
                }

                var created = pages.Where(p => p is not NavigationPage).ToList();
                foreach (var page in created)
                    Initialize(page, parameters);

                if (first != null)
                {
                    var old = RootPage;
                    if (Window != null)
                        Window.Page = first;
                    else
                        Application.Current.MainPage = first;
                    await PushAll(first, toPush, modal);
                    Destroy(old);
                }
                else
                {
                    await PushAll(from, toPush, modal);
                }

                Raise<INavigatedAware>(previous, a => a.OnNavigatedFrom(parameters));
                foreach (var page in created)
                    Raise<INavigatedAware>(page, a => a.OnNavigatedTo(parameters));
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Exception = ex };
            }
        }

        private static async Task PushAll(Page from, List<Page> pages, bool modal)
        {
            var navigation = from?.Navigation ?? RootPage.Navigation;
            foreach (var page in pages)
            {
                var inStack = from != null && from.Parent is NavigationPage;
                if (modal || page is NavigationPage || !(inStack || from is NavigationPage))
                    await navigation.PushModalAsync(page, false);
                else
                    await navigation.PushAsync(page, false);
                from = page;
                navigation = page.Navigation;
            }
        }

        public async Task<INavigationResult> GoBackAsync(INavigationParameters parameters)
        {
            try
            {
                parameters ??= new NavigationParameters();
                var page = FromPage;
                var root = RootPage;
                var modal = root.Navigation.ModalStack.LastOrDefault();
                Page removed;
                if (page.Parent is NavigationPage nav && nav.Navigation.NavigationStack.Count > 1 && nav.CurrentPage == page)
                    removed = await nav.PopAsync(false);
                else if (modal != null)
                    removed = await root.Navigation.PopModalAsync(false);
                else if (root is NavigationPage rootNav && rootNav.Navigation.NavigationStack.Count > 1)
                    removed = await rootNav.PopAsync(false);
                else
                    return new NavigationResult { Exception = new InvalidOperationException("There is no page to go back to.") };

                Raise<INavigatedAware>(removed, a => a.OnNavigatedFrom(parameters));
                Destroy(removed);
                Raise<INavigatedAware>(CurrentPage, a => a.OnNavigatedTo(parameters));
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Exception = ex };
            }
        }

        public async Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters)
        {
            try
            {
                parameters ??= new NavigationParameters();
                var root = RootPage;
                while (root.Navigation.ModalStack.Count > 0)
                    Destroy(await root.Navigation.PopModalAsync(false));
                if (root is NavigationPage nav)
                {
                    var removed = nav.Navigation.NavigationStack.Skip(1).ToList();
                    await nav.PopToRootAsync(false);
                    removed.ForEach(Destroy);
                }
                Raise<INavigatedAware>(CurrentPage, a => a.OnNavigatedTo(parameters));
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Exception = ex };
            }
        }

        public Task<INavigationResult> SelectTabAsync(string name, INavigationParameters parameters)
        {
            var tabs = FromPage?.Parent as TabbedPage ?? RootPage as TabbedPage;
            var tab = tabs?.Children.FirstOrDefault(c => c.GetType().Name == name || (c as NavigationPage)?.RootPage.GetType().Name == name);
            if (tab == null)
                return Task.FromResult<INavigationResult>(new NavigationResult { Exception = new KeyNotFoundException(name) });
            tabs.CurrentPage = tab;
            return Task.FromResult<INavigationResult>(new NavigationResult { Success = true });
        }

        /// <summary>
        /// Builds the registered page with its own scope, so that its view model gets a navigation
        /// service that navigates from it.
        /// </summary>
        internal Page CreatePage(string name)
        {
            if (!_container.Pages.TryGetValue(name, out var registration))
                throw new KeyNotFoundException($"No page is registered for navigation as '{name}'.");
            var scope = _container.Provider.CreateScope();
            var page = (Page)PrismContainer.Resolve(scope.ServiceProvider, registration.View);
            scope.ServiceProvider.GetRequiredService<PageAccessor>().Page = page;
            var viewModel = registration.ViewModel ?? Prism.Mvvm.ViewModelLocator.FindViewModel(registration.View);
            if (viewModel != null && page.BindingContext == null)
                page.BindingContext = PrismContainer.Resolve(scope.ServiceProvider, viewModel);
            // The tabs of a tabbed page get their own view models by the same convention.
            foreach (var tab in (page as TabbedPage)?.Children.Where(c => !c.IsSet(BindableObject.BindingContextProperty)) ?? [])
                if (Prism.Mvvm.ViewModelLocator.FindViewModel(tab.GetType()) is { } tabModel)
                    tab.BindingContext = PrismContainer.Resolve(scope.ServiceProvider, tabModel);
            return page;
        }

        private static void Initialize(Page page, INavigationParameters parameters)
            => Raise<IInitialize>(page, a => a.Initialize(parameters));

        internal static void Raise<T>(Page page, Action<T> action) where T : class
        {
            if (page == null)
                return;
            if (page is T p)
                action(p);
            if (page.BindingContext is T vm)
                action(vm);
            foreach (var tab in (page as TabbedPage)?.Children.Where(c => c.BindingContext != page.BindingContext) ?? [])
                Raise(tab, action);
        }

        private static void Destroy(Page page)
        {
            if (page is NavigationPage nav)
            {
                foreach (var child in nav.Navigation.NavigationStack.ToList())
                    Destroy(child);
                return;
            }
            Raise<IDestructible>(page, d => d.Destroy());
        }
    }
}

namespace Prism.Mvvm
{
    /// <summary>
    /// Finds XPageViewModel for XPage by naming convention.
    /// </summary>
    public static class ViewModelLocator
    {
        public static Type FindViewModel(Type view)
        {
            var name = view.Name.EndsWith("View") ? view.Name + "Model" : view.Name + "ViewModel";
            // This fallback takes a type of that name from any namespace in the view's assembly.
            // Prism's convention only looks in the namespace got by turning the view's Views
            // namespace into ViewModels.
            return view.Assembly.GetTypes().FirstOrDefault(t => t.Name == name && t.Namespace?.Replace("ViewModels", "Views") == view.Namespace)
                ?? view.Assembly.GetTypes().FirstOrDefault(t => t.Name == name);
        }
    }
}
