// Part of the iOS host stand-in: the device services that throw on plain net10.0, given plain working
// implementations that store under one data folder (HOST_DATA_DIR, else the user's local data folder).
using System.Globalization;
using System.Reflection;
using System.Reflection.Emit;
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
            SetHook(typeof(FilePicker), "SetDefault", new HostFilePicker());
            SetHook(typeof(Geolocation), "SetDefault", new HostGeolocation());
            SetHook(typeof(Connectivity), "SetCurrent", new HostConnectivity());
            SetHook(typeof(AppInfo), "SetCurrent", new HostAppInfo());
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

    /// <summary>
    /// Values are stored as plain text in the JSON file under the data folder, where MAUI's iOS
    /// implementation keeps them in the Keychain.
    /// </summary>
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

        /// <summary>
        /// Package files are read from the running program's folder, where iOS reads them from the
        /// app bundle.
        /// </summary>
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

        /// <summary>
        /// Every URI counts as openable here; on iOS the answer depends on whether some installed
        /// app handles its scheme.
        /// </summary>
        public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

        /// <summary>
        /// Nothing is opened: the link only appears as a toast on the next screen, and the result
        /// is true even when no host is running to show it.
        /// </summary>
        public Task<bool> OpenAsync(Uri uri) => Show(uri.ToString());

        public Task<bool> OpenAsync(OpenFileRequest request) => Show(request.File.FullPath);

        public Task<bool> TryOpenAsync(Uri uri) => Show(uri.ToString());
    }

    /// <summary>
    /// The installed app: its name and version are those of the app's assembly.
    /// </summary>
    internal sealed class HostAppInfo : IAppInfo
    {
        private static System.Reflection.AssemblyName App => (Application.Current?.GetType().Assembly ?? Assembly.GetEntryAssembly()).GetName();

        public string PackageName => App.Name;

        public string Name => App.Name;

        public string VersionString => App.Version.ToString();

        public Version Version => App.Version;

        /// <summary>
        /// This is the assembly version's revision here; on iOS BuildString is the bundle's build
        /// version.
        /// </summary>
        public string BuildString => App.Version.Revision.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Does nothing here; on iOS it opens the app's page in Settings.
        /// </summary>
        public void ShowSettingsUI()
        {
        }

        /// <summary>
        /// Always Light here, whatever the system setting; MAUI's iOS AppInfo reports the theme the
        /// system is using.
        /// </summary>
        public AppTheme RequestedTheme => AppTheme.Light;

        public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;

        public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    }

    /// <summary>
    /// The phone's position comes from settings: HOST_LATITUDE and HOST_LONGITUDE (degrees), read on
    /// each reading; without them location services are off.
    /// </summary>
    internal sealed class HostGeolocation : IGeolocation
    {
        private static Location Reading()
        {
            var lat = Environment.GetEnvironmentVariable("HOST_LATITUDE");
            var lon = Environment.GetEnvironmentVariable("HOST_LONGITUDE");
            if (string.IsNullOrEmpty(lat) || string.IsNullOrEmpty(lon))
                return null;
            return new Location(double.Parse(lat, CultureInfo.InvariantCulture), double.Parse(lon, CultureInfo.InvariantCulture)) { Timestamp = DateTimeOffset.Now };
        }

        public bool IsEnabled => Reading() != null;

        public bool IsListeningForeground => false;

        /// <summary>
        /// Listening never starts here, so these events are never raised and their handlers are
        /// dropped.
        /// </summary>
        public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged { add { } remove { } }

        public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }

        public Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Reading());

        public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
            => Task.FromResult(Reading() ?? throw new FeatureNotEnabledException("Location services are off."));

        /// <summary>
        /// Always false here: foreground listening is not available, where iOS would start location
        /// updates.
        /// </summary>
        public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);

        public void StopListeningForeground()
        {
        }
    }

    /// <summary>
    /// The phone's network comes from the setting HOST_NETWORK, read on each query: "none" is no
    /// connection, anything else (or unset) is the internet.
    /// </summary>
    internal sealed class HostConnectivity : IConnectivity
    {
        public NetworkAccess NetworkAccess
            => string.Equals(Environment.GetEnvironmentVariable("HOST_NETWORK"), "none", StringComparison.OrdinalIgnoreCase) ? NetworkAccess.None : NetworkAccess.Internet;

        public IEnumerable<ConnectionProfile> ConnectionProfiles
            => NetworkAccess == NetworkAccess.None ? [] : [ConnectionProfile.Ethernet];

        /// <summary>
        /// Never raised, even when HOST_NETWORK changes between queries; the app sees a change only
        /// by reading NetworkAccess again.
        /// </summary>
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
    }

    /// <summary>
    /// The user's pick: the files listed in HOST_PICK_FILES (separated by the path separator), none
    /// when it is empty. Their FileResults read the files from disk.
    /// </summary>
    internal sealed class HostFilePicker : IFilePicker
    {
        private static readonly Type FileType = CreateFileType();

        private IEnumerable<FileResult> Pick()
            => (Environment.GetEnvironmentVariable("HOST_PICK_FILES") ?? "").Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries)
                .Select(path => (FileResult)Activator.CreateInstance(FileType, path, Path.GetExtension(path).ToLowerInvariant() switch
                {
                    ".png" => "image/png",
                    ".jpg" or ".jpeg" => "image/jpeg",
                    ".pdf" => "application/pdf",
                    _ => "application/octet-stream",
                })).ToList();

        /// <summary>
        /// No picker is shown and the options, file types included, are ignored; with no files
        /// listed the result is null, as when the user cancels.
        /// </summary>
        public Task<FileResult> PickAsync(PickOptions options = null) => Task.FromResult(Pick().FirstOrDefault());

        public Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null)
            => Task.FromResult(Pick() is { } files && files.Any() ? files : null);

        public static Task<Stream> Open(string path) => Task.FromResult<Stream>(File.OpenRead(path));

        /// <summary>
        /// FileResult's reading is internal to MAUI and throws on plain net10.0: a subclass made at run
        /// time overrides it to call Open.
        /// </summary>
        private static Type CreateFileType()
        {
            var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("HostFiles"), AssemblyBuilderAccess.Run);
            foreach (var name in new[] { typeof(FileBase).Assembly.GetName().Name, typeof(HostFilePicker).Assembly.GetName().Name })
                assembly.SetCustomAttribute(new CustomAttributeBuilder(typeof(System.Runtime.CompilerServices.IgnoresAccessChecksToAttribute).GetConstructor(new[] { typeof(string) }), new object[] { name }));
            var type = assembly.DefineDynamicModule("HostFiles").DefineType("HostFileResult", TypeAttributes.Public, typeof(FileResult));
            var arguments = new[] { typeof(string), typeof(string) };
            var il = type.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, arguments).GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Ldarg_2);
            il.Emit(OpCodes.Call, typeof(FileResult).GetConstructor(arguments));
            il.Emit(OpCodes.Ret);
            var read = type.DefineMethod("PlatformOpenReadAsync", MethodAttributes.Assembly | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(Task<Stream>), Type.EmptyTypes);
            il = read.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(FileBase).GetProperty(nameof(FileBase.FullPath)).GetMethod);
            il.Emit(OpCodes.Call, typeof(HostFilePicker).GetMethod(nameof(Open)));
            il.Emit(OpCodes.Ret);
            type.DefineMethodOverride(read, typeof(FileBase).GetMethod("PlatformOpenReadAsync", BindingFlags.Instance | BindingFlags.NonPublic));
            return type.CreateType();
        }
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
        /// Runs the queued work until nothing has arrived for the idle time; true when some work ran.
        /// </summary>
        public bool Pump(int idleMilliseconds = 300)
        {
            var ran = false;
            while (_queue.TryTake(out var action, idleMilliseconds))
            {
                action();
                ran = true;
            }
            return ran;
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

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the run-time FileResult subclass override MAUI's internal reading method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal sealed class IgnoresAccessChecksToAttribute : Attribute
    {
        public IgnoresAccessChecksToAttribute(string assemblyName)
        {
        }
    }
}
