// Stand-in for the navigation and dialog parameters of the Prism.DryIoc.Maui package.
using System.Collections;

namespace Prism.Common
{
    /// <summary>
    /// Ordered key/value store shared by navigation and dialog parameters.
    /// </summary>
    public interface IParameters : IEnumerable<KeyValuePair<string, object>>
    {
        object this[string key] { get; }
        int Count { get; }
        IEnumerable<string> Keys { get; }
        void Add(string key, object value);
        bool ContainsKey(string key);
        T GetValue<T>(string key);
        bool TryGetValue<T>(string key, out T value);
    }

    public abstract class ParametersBase : IParameters
    {
        private readonly List<KeyValuePair<string, object>> _entries = new();

        public object this[string key] => _entries.FirstOrDefault(e => e.Key == key).Value;

        public int Count => _entries.Count;

        public IEnumerable<string> Keys => _entries.Select(e => e.Key);

        public void Add(string key, object value) => _entries.Add(new KeyValuePair<string, object>(key, value));

        public bool ContainsKey(string key) => _entries.Any(e => e.Key == key);

        /// <summary>
        /// A value that cannot be converted gives default here, and later entries with the same key
        /// are tried; Prism's GetValue throws InvalidCastException for it.
        /// </summary>
        public T GetValue<T>(string key) => TryGetValue<T>(key, out var value) ? value : default;

        public bool TryGetValue<T>(string key, out T value)
        {
            foreach (var entry in _entries.Where(e => e.Key == key))
            {
                if (entry.Value is T t)
                {
                    value = t;
                    return true;
                }
                if (entry.Value != null && entry.Value is IConvertible && typeof(IConvertible).IsAssignableFrom(Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T)))
                {
                    value = (T)Convert.ChangeType(entry.Value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
                    return true;
                }
            }
            value = default;
            return false;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Prism.Navigation
{
    public interface INavigationParameters : Prism.Common.IParameters
    {
    }

    public class NavigationParameters : Prism.Common.ParametersBase, INavigationParameters
    {
        public NavigationParameters()
        {
        }

        public NavigationParameters(IEnumerable<KeyValuePair<string, object>> entries)
        {
            foreach (var entry in entries ?? Enumerable.Empty<KeyValuePair<string, object>>())
                Add(entry.Key, entry.Value);
        }
    }

    public static class KnownNavigationParameters
    {
        /// <summary>
        /// Prism defines further known keys, such as selectedTab and createTab; only these two
        /// exist here.
        /// </summary>
        public const string UseModalNavigation = "useModalNavigation";
        public const string Animated = "animated";
    }
}

namespace Prism.Dialogs
{
    public interface IDialogParameters : Prism.Common.IParameters
    {
    }

    public class DialogParameters : Prism.Common.ParametersBase, IDialogParameters
    {
    }
}
