// Stand-in for FirebaseDatabase.net: FirebaseClient reads a path of the database's JSON tree with a
// GET of {baseUrl}/{path}.json; each child of the node read becomes a FirebaseObject.
using Firebase.Database.Query;
using Newtonsoft.Json.Linq;

namespace Firebase.Database
{
    /// <summary>
    /// A connection to a Firebase realtime database.
    /// </summary>
    public class FirebaseClient : IDisposable
    {
        private readonly string _baseUrl;

        /// <summary>
        /// Connects to the database at the address.
        /// </summary>
        public FirebaseClient(string baseUrl) => _baseUrl = baseUrl.TrimEnd('/');

        internal HttpClient Http { get; } = new();

        /// <summary>
        /// A query for the node at the path under the database's root.
        /// </summary>
        public ChildQuery Child(string resourceName) => new(this, $"{_baseUrl}/{resourceName.Trim('/')}");

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose() => Http.Dispose();
    }

    /// <summary>
    /// One child of a node read from the database.
    /// </summary>
    public class FirebaseObject<T>
    {
        internal FirebaseObject(string key, T obj)
        {
            Key = key;
            Object = obj;
        }

        /// <summary>
        /// The child's key.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// The child's value.
        /// </summary>
        public T Object { get; }
    }
}

namespace Firebase.Database.Query
{
    /// <summary>
    /// A query for one node of the database.
    /// </summary>
    public class ChildQuery
    {
        private readonly FirebaseClient _client;
        private readonly string _url;

        internal ChildQuery(FirebaseClient client, string url)
        {
            _client = client;
            _url = url;
        }

        /// <summary>
        /// Reads the node once and gives its children; an absent node gives none.
        /// </summary>
        public async Task<IReadOnlyCollection<FirebaseObject<T>>> OnceAsync<T>(TimeSpan? timeout = null)
        {
            using var cancel = new CancellationTokenSource(timeout ?? Timeout.InfiniteTimeSpan);
            using var response = await _client.Http.GetAsync($"{_url}.json", cancel.Token).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var node = JToken.Parse(await response.Content.ReadAsStringAsync(cancel.Token).ConfigureAwait(false));
            var children = node switch
            {
                JObject obj => obj.Properties().Select(p => (p.Name, p.Value)),
                JArray array => array.Select((value, index) => (index.ToString(), value)),
                _ => Enumerable.Empty<(string, JToken)>(),
            };
            return children
                .Where(c => c.Item2.Type != JTokenType.Null)
                .Select(c => new FirebaseObject<T>(c.Item1, c.Item2.ToObject<T>()))
                .ToList();
        }
    }
}
