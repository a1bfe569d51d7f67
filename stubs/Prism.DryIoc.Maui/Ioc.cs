// Stand-in for Prism.Ioc of the Prism.DryIoc.Maui package, on Microsoft.Extensions.DependencyInjection.
namespace Prism.Ioc
{
    /// <summary>
    /// Resolves the registered types; a type that is not registered is built from the container.
    /// </summary>
    public interface IContainerProvider
    {
        object Resolve(Type type);
    }

    public interface IContainerRegistry
    {
        IContainerRegistry Register(Type from, Type to);
        IContainerRegistry RegisterSingleton(Type from, Type to);
        IContainerRegistry RegisterInstance(Type type, object instance);
        IContainerRegistry RegisterForNavigation(Type view, Type viewModel, string name);
        IContainerRegistry RegisterDialog(Type view, Type viewModel, string name);
        bool IsRegistered(Type type);
    }

    public static class ContainerExtensions
    {
        public static T Resolve<T>(this IContainerProvider container) => (T)container.Resolve(typeof(T));

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom
            => registry.Register(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry Register<T>(this IContainerRegistry registry) => registry.Register(typeof(T), typeof(T));

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom
            => registry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterSingleton<T>(this IContainerRegistry registry) => registry.RegisterSingleton(typeof(T), typeof(T));

        public static IContainerRegistry RegisterInstance<T>(this IContainerRegistry registry, T instance) => registry.RegisterInstance(typeof(T), instance);

        public static IContainerRegistry RegisterForNavigation<TView>(this IContainerRegistry registry, string name = null)
            => registry.RegisterForNavigation(typeof(TView), null, name ?? typeof(TView).Name);

        public static IContainerRegistry RegisterForNavigation<TView, TViewModel>(this IContainerRegistry registry, string name = null)
            => registry.RegisterForNavigation(typeof(TView), typeof(TViewModel), name ?? typeof(TView).Name);

        public static IContainerRegistry RegisterDialog<TView, TViewModel>(this IContainerRegistry registry, string name = null)
            => registry.RegisterDialog(typeof(TView), typeof(TViewModel), name ?? typeof(TView).Name);
    }

    /// <summary>
    /// The container of the running app.
    /// </summary>
    public static class ContainerLocator
    {
        public static IContainerProvider Container { get; internal set; }
    }

    internal sealed class ViewRegistration
    {
        public Type View { get; init; }
        public Type ViewModel { get; init; }
    }

    internal sealed class PrismContainer : IContainerRegistry, IContainerProvider
    {
        private readonly IServiceCollection _services;

        public PrismContainer(IServiceCollection services)
        {
            _services = services;
            RegisterForNavigation(typeof(NavigationPage), null, nameof(NavigationPage));
        }

        public Dictionary<string, ViewRegistration> Pages { get; } = new();

        public Dictionary<string, ViewRegistration> Dialogs { get; } = new();

        public IServiceProvider Provider { get; set; }

        /// <summary>
        /// These registrations only add to the MAUI service collection, so they take effect only if
        /// made before the app's service provider is built. Prism.DryIoc registers them on a DryIoc
        /// container, which still accepts registrations after it has resolved services.
        /// </summary>
        public IContainerRegistry Register(Type from, Type to)
        {
            _services.AddTransient(from, to);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            _services.AddSingleton(from, to);
            return this;
        }

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            _services.AddSingleton(type, instance);
            return this;
        }

        public IContainerRegistry RegisterForNavigation(Type view, Type viewModel, string name)
        {
            Pages[name] = new ViewRegistration { View = view, ViewModel = viewModel };
            return this;
        }

        public IContainerRegistry RegisterDialog(Type view, Type viewModel, string name)
        {
            Dialogs[name] = new ViewRegistration { View = view, ViewModel = viewModel };
            return this;
        }

        public bool IsRegistered(Type type) => _services.Any(d => d.ServiceType == type);

        public object Resolve(Type type) => Resolve(Provider, type);

        public static object Resolve(IServiceProvider provider, Type type)
            => ActivatorUtilities.GetServiceOrCreateInstance(provider, type);
    }
}
