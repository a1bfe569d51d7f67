// Part of the iOS host stand-in: the device services that throw on plain net10.0, given plain working
// implementations that store under one data folder (HOST_DATA_DIR, else the user's local data folder).
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.Dispatching;

namespace Microsoft.Maui.Host
{
    internal static class DeviceServices
    {
        public static string DataFolder { get; private set; }

        public static void Install(HostDispatcher dispatcher)
        {
            DataFolder = Environment.GetEnvironmentVariable("HOST_DATA_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "InternalMobileMAUI");
            Directory.CreateDirectory(DataFolder);
            DispatcherProvider.SetCurrent(new HostDispatcherProvider(dispatcher));
            SetHook(typeof(Preferences), "SetDefault", new FilePreferences(Path.Combine(DataFolder, "preferences.json")));
            SetHook(typeof(SecureStorage), "SetDefault", new FileSecureStorage(Path.Combine(DataFolder, "securestorage.json")));
            SetHook(typeof(FileSystem), "SetCurrent", new HostFileSystem(DataFolder));
            SetHook(typeof(Launcher), "SetDefault", new HostLauncher());
        }

        private static void SetHook(Type type, string method, object implementation)
            => type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, new[] { implementation });
    }

    /// <summary>
    /// A string store in one JSON file, keyed by shared name and key.
    /// </summary>
    internal class JsonFileStore
    {
        private readonly string _path;
        private readonly object _lock = new();

        public JsonFileStore(string path) => _path = path;

        private Dictionary<string, string> Load()
            => File.Exists(_path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path)) : new();

        public string Read(string key)
        {
            lock (_lock)
                return Load().TryGetValue(key, out var value) ? value : null;
        }

        public void Write(string key, string value)
        {
            lock (_lock)
            {
                var all = Load();
                if (value == null)
                    all.Remove(key);
                else
                    all[key] = value;
                File.WriteAllText(_path, JsonSerializer.Serialize(all));
            }
        }

        public void Clear(Func<string, bool> match)
        {
            lock (_lock)
            {
                var all = Load();
                foreach (var key in all.Keys.Where(match).ToList())
                    all.Remove(key);
                File.WriteAllText(_path, JsonSerializer.Serialize(all));
            }
        }
    }

    internal sealed class FilePreferences : JsonFileStore, IPreferences
    {
        public FilePreferences(string path) : base(path)
        {
        }

        private static string Key(string key, string sharedName) => $"{sharedName}/{key}";

        public bool ContainsKey(string key, string sharedName = null) => Read(Key(key, sharedName)) != null;

        public void Remove(string key, string sharedName = null) => Write(Key(key, sharedName), null);

        public void Clear(string sharedName = null) => Clear(k => k.StartsWith($"{sharedName}/"));

        public void Set<T>(string key, T value, string sharedName = null)
            => Write(Key(key, sharedName), value switch
            {
                null => null,
                DateTime d => d.ToBinary().ToString(CultureInfo.InvariantCulture),
                DateTimeOffset o => o.ToString("O", CultureInfo.InvariantCulture),
                IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
                _ => value.ToString(),
            });

        public T Get<T>(string key, T defaultValue, string sharedName = null)
        {
            var text = Read(Key(key, sharedName));
            if (text == null)
                return defaultValue;
            object value = typeof(T) == typeof(DateTime) ? DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture))
                : typeof(T) == typeof(DateTimeOffset) ? DateTimeOffset.Parse(text, CultureInfo.InvariantCulture)
                : Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
            return (T)value;
        }
    }

    internal sealed class FileSecureStorage : JsonFileStore, ISecureStorage
    {
        public FileSecureStorage(string path) : base(path)
        {
        }

        public Task<string> GetAsync(string key) => Task.FromResult(Read(key));

        public Task SetAsync(string key, string value)
        {
            Write(key, value ?? throw new ArgumentNullException(nameof(value)));
            return Task.CompletedTask;
        }

        public bool Remove(string key)
        {
            var had = Read(key) != null;
            Write(key, null);
            return had;
        }

        public void RemoveAll() => Clear(_ => true);
    }

    internal sealed class HostFileSystem : IFileSystem
    {
        public HostFileSystem(string folder)
        {
            AppDataDirectory = Path.Combine(folder, "AppData");
            CacheDirectory = Path.Combine(folder, "Cache");
            Directory.CreateDirectory(AppDataDirectory);
            Directory.CreateDirectory(CacheDirectory);
        }

        public string CacheDirectory { get; }

        public string AppDataDirectory { get; }

        public Task<Stream> OpenAppPackageFileAsync(string filename)
            => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));

        public Task<bool> AppPackageFileExistsAsync(string filename)
            => Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
    }

    /// <summary>
    /// Opening a link or file shows it on the screen, as the phone would switch to another app.
    /// </summary>
    internal sealed class HostLauncher : ILauncher
    {
        private static Task<bool> Show(string what)
        {
            HostApp.Current?.Toast($"opened {what}");
            return Task.FromResult(true);
        }

        public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

        public Task<bool> OpenAsync(Uri uri) => Show(uri.ToString());

        public Task<bool> OpenAsync(OpenFileRequest request) => Show(request.File.FullPath);

        public Task<bool> TryOpenAsync(Uri uri) => Show(uri.ToString());
    }

    /// <summary>
    /// One UI thread: work posted from any thread runs when the host pumps its queue.
    /// </summary>
    public sealed class HostDispatcher : IDispatcher
    {
        private readonly System.Collections.Concurrent.BlockingCollection<Action> _queue = new();
        private Thread _thread;

        public bool IsDispatchRequired => Thread.CurrentThread != _thread;

        public void Attach()
        {
            _thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new HostSynchronizationContext(this));
        }

        public bool Dispatch(Action action)
        {
            _queue.Add(action);
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => Dispatch(action));
            return true;
        }

        public IDispatcherTimer CreateTimer() => new HostTimer(this);

        /// <summary>
        /// Runs the queued work until nothing has arrived for the idle time.
        /// </summary>
        public void Pump(int idleMilliseconds = 300)
        {
            while (_queue.TryTake(out var action, idleMilliseconds))
                action();
        }

        private sealed class HostSynchronizationContext : SynchronizationContext
        {
            private readonly HostDispatcher _dispatcher;

            public HostSynchronizationContext(HostDispatcher dispatcher) => _dispatcher = dispatcher;

            public override void Post(SendOrPostCallback d, object state) => _dispatcher.Dispatch(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_dispatcher.IsDispatchRequired)
                    throw new NotSupportedException("Send from another thread.");
                d(state);
            }

            public override SynchronizationContext CreateCopy() => this;
        }

        private sealed class HostTimer : IDispatcherTimer
        {
            private readonly HostDispatcher _dispatcher;
            private Timer _timer;

            public HostTimer(HostDispatcher dispatcher) => _dispatcher = dispatcher;

            public TimeSpan Interval { get; set; }

            public bool IsRepeating { get; set; } = true;

            public bool IsRunning => _timer != null;

            public event EventHandler Tick;

            public void Start()
            {
                Stop();
                _timer = new Timer(_ => _dispatcher.Dispatch(() =>
                {
                    if (!IsRunning)
                        return;
                    if (!IsRepeating)
                        Stop();
                    Tick?.Invoke(this, EventArgs.Empty);
                }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
            }

            public void Stop()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }
    }

    internal sealed class HostDispatcherProvider : IDispatcherProvider
    {
        private readonly HostDispatcher _dispatcher;

        public HostDispatcherProvider(HostDispatcher dispatcher) => _dispatcher = dispatcher;

        public IDispatcher GetForCurrentThread() => _dispatcher;
    }
}
