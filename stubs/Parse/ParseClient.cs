// Stand-in for the Parse .NET SDK, which no package registry here serves. It holds only the
// members that RendaVik.CGTParseDBParent calls and does their work over the Parse REST API
// (application id, .NET key and session token headers; where/order/limit queries; cloud
// functions' "result"); the current user is kept in the cache file that
// AbsoluteCacheLocationMutator names, so a login outlives the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Parse.Abstractions.Infrastructure;
using Parse.Infrastructure;

namespace Parse.Abstractions.Infrastructure
{
    /// <summary>
    /// "unlike" comparisons below describe the Parse .NET SDK.
    /// </summary>
    public interface IServiceHubMutator
    {
    }
}

namespace Parse.Infrastructure
{
    /// <summary>
    /// This hub is empty in this stub, and the ParseClient constructor ignores the one passed to
    /// it; in the SDK it holds the services the client works through.
    /// </summary>
    public class LateInitializedMutableServiceHub
    {
    }

    public class EnvironmentData
    {
        public string OSVersion { get; set; }
        public string Platform { get; set; }
        public string TimeZone { get; set; }
    }

    public class HostManifestData
    {
        public string Name { get; set; }
        public string Identifier { get; set; }
        public string ShortVersion { get; set; }
        public string Version { get; set; }
    }

    public class MetadataMutator : IServiceHubMutator
    {
        public EnvironmentData EnvironmentData { get; set; }
        public HostManifestData HostManifestData { get; set; }
    }

    public class AbsoluteCacheLocationMutator : IServiceHubMutator
    {
        public string CustomAbsoluteCacheFilePath { get; set; }
    }
}

namespace Parse
{
    /// <summary>
    /// This stub's ParseException carries only a message, while the SDK's also carries an error
    /// Code.
    /// </summary>
    public class ParseException : Exception
    {
        public ParseException(string message) : base(message) { }
    }

    public class ParseObject
    {
        public string ClassName { get; }
        public string ObjectId => Data.Value<string>("objectId");
        internal JObject Data { get; }

        internal ParseObject(string className, JObject data)
        {
            ClassName = className;
            Data = data;
        }

        public T Get<T>(string key)
        {
            if (!Data.TryGetValue(key, out JToken value))
            {
                throw new KeyNotFoundException(key);
            }
            return value.ToObject<T>();
        }
    }

    public class ParseUser : ParseObject
    {
        public string Username => Data.Value<string>("username");
        public string SessionToken => Data.Value<string>("sessionToken");

        internal ParseUser(JObject data) : base("_User", data) { }
    }

    public class ParseQuery<T> where T : ParseObject
    {
        readonly ParseClient _client;
        readonly string _className;
        readonly JObject _where = new JObject();
        readonly List<string> _order = new List<string>();
        int? _limit;

        internal ParseQuery(ParseClient client, string className)
        {
            _client = client;
            _className = className;
        }

        ParseQuery<T> Copy()
        {
            var copy = new ParseQuery<T>(_client, _className) { _limit = _limit };
            copy._where.Merge(_where);
            copy._order.AddRange(_order);
            return copy;
        }

        public ParseQuery<T> WhereEqualTo(string key, object value)
        {
            var copy = Copy();
            copy._where[key] = value is ParseObject obj
                ? new JObject { ["__type"] = "Pointer", ["className"] = obj.ClassName, ["objectId"] = obj.ObjectId }
                : value == null ? JValue.CreateNull() : JToken.FromObject(value);
            return copy;
        }

        public ParseQuery<T> OrderBy(string key)
        {
            var copy = Copy();
            copy._order.Add(key);
            return copy;
        }

        public ParseQuery<T> OrderByDescending(string key)
        {
            var copy = Copy();
            copy._order.Add("-" + key);
            return copy;
        }

        public ParseQuery<T> Limit(int count)
        {
            var copy = Copy();
            copy._limit = count;
            return copy;
        }

        public async Task<IEnumerable<T>> FindAsync()
        {
            var query = new List<string> { "where=" + Uri.EscapeDataString(_where.ToString(Formatting.None)) };
            if (_order.Count > 0) query.Add("order=" + Uri.EscapeDataString(string.Join(",", _order)));
            if (_limit.HasValue) query.Add("limit=" + _limit.Value);

            JObject reply = await _client.RequestAsync(HttpMethod.Get, "classes/" + _className + "?" + string.Join("&", query), null);
            return reply["results"].Select(r => (T)new ParseObject(_className, (JObject)r)).ToList();
        }

        public async Task<T> FirstAsync()
        {
            T first = (await Limit(1).FindAsync()).FirstOrDefault();
            if (first == null)
            {
                throw new ParseException("No results matched the query.");
            }
            return first;
        }

        public async Task<T> GetAsync(string objectId)
        {
            JObject reply = await _client.RequestAsync(HttpMethod.Get, "classes/" + _className + "/" + Uri.EscapeDataString(objectId), null);
            return (T)new ParseObject(_className, reply);
        }
    }

    public class ParseClient
    {
        public static ParseClient Instance { get; private set; }

        readonly string _applicationId;
        readonly string _serverUri;
        readonly string _key;
        readonly string _cacheFile;
        readonly HttpClient _http = new HttpClient();
        ParseUser _currentUser;

        /// <summary>
        /// Only an AbsoluteCacheLocationMutator has an effect in this stub. The serviceHub argument
        /// and any MetadataMutator are ignored, whereas the SDK builds its services and metadata
        /// from them.
        /// </summary>
        public ParseClient(string applicationID, string serverURI, string key, LateInitializedMutableServiceHub serviceHub, params IServiceHubMutator[] mutators)
        {
            _applicationId = applicationID;
            _serverUri = serverURI.EndsWith("/") ? serverURI : serverURI + "/";
            _key = key;
            _cacheFile = mutators.OfType<AbsoluteCacheLocationMutator>().Select(m => m.CustomAbsoluteCacheFilePath).FirstOrDefault();

            if (_cacheFile != null && File.Exists(_cacheFile))
            {
                var cached = JObject.Parse(File.ReadAllText(_cacheFile))["CurrentUser"] as JObject;
                _currentUser = cached == null ? null : new ParseUser(cached);
            }
        }

        public void Publicize()
        {
            Instance = this;
        }

        internal async Task<JObject> RequestAsync(HttpMethod method, string path, JObject body, string sessionToken = null)
        {
            var request = new HttpRequestMessage(method, _serverUri + path);
            request.Headers.Add("X-Parse-Application-Id", _applicationId);
            request.Headers.Add("X-Parse-Windows-Key", _key);
            sessionToken = sessionToken ?? _currentUser?.SessionToken;
            if (sessionToken != null)
            {
                request.Headers.Add("X-Parse-Session-Token", sessionToken);
            }
            if (body != null)
            {
                request.Content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json");
            }

            HttpResponseMessage response = await _http.SendAsync(request);
            JObject reply = JObject.Parse(await response.Content.ReadAsStringAsync());
            if (!response.IsSuccessStatusCode)
            {
                throw new ParseException(reply.Value<string>("error") ?? response.ReasonPhrase);
            }
            return reply;
        }

        public ParseQuery<ParseObject> GetQuery(string className)
        {
            return new ParseQuery<ParseObject>(this, className);
        }

        public async Task<T> CallCloudCodeFunctionAsync<T>(string name, IDictionary<string, object> parameters)
        {
            JObject reply = await RequestAsync(HttpMethod.Post, "functions/" + name, JObject.FromObject(parameters));
            return reply["result"].ToObject<T>();
        }

        public ParseUser GetCurrentUser()
        {
            return _currentUser;
        }

        void SaveCurrentUser(ParseUser user)
        {
            _currentUser = user;
            if (_cacheFile != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_cacheFile));
                File.WriteAllText(_cacheFile, new JObject { ["CurrentUser"] = user?.Data }.ToString());
            }
        }

        public async Task<ParseUser> LogInAsync(string username, string password)
        {
            JObject reply = await RequestAsync(HttpMethod.Post, "login", new JObject { ["username"] = username, ["password"] = password });
            SaveCurrentUser(new ParseUser(reply));
            return _currentUser;
        }

        public async Task<ParseUser> BecomeAsync(string sessionToken)
        {
            JObject reply = await RequestAsync(HttpMethod.Get, "users/me", null, sessionToken);
            reply["sessionToken"] = sessionToken;
            SaveCurrentUser(new ParseUser(reply));
            return _currentUser;
        }

        public async Task LogOutAsync()
        {
            string sessionToken = _currentUser?.SessionToken;
            SaveCurrentUser(null);
            if (sessionToken != null)
            {
                await RequestAsync(HttpMethod.Post, "logout", new JObject(), sessionToken);
            }
        }
    }
}
