// Stand-in for the Unity engine (part: WWW, WWWForm, JsonUtility), written for this project; it draws nothing.
// Requests are real: HTTP GET/POST through System.Net.Http and file:// reads. A request is never done in the
// frame that made it and always done the frame after (the frame waits for it), so runs do not depend on network
// speed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<string> fields = new List<string>();

        public void AddField(string fieldName, string value) => fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value ?? ""));

        public byte[] data => Encoding.UTF8.GetBytes(string.Join("&", fields));
        public Dictionary<string, string> headers => new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
    }

    public sealed class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task task;
        readonly int madeInFrame = EngineHost.frameCount;
        byte[] _bytes = new byte[0];
        string _error;

        public string url { get; }

        public WWW(string url) { this.url = url; task = Task.Run(() => Fetch(null, null)); }
        public WWW(string url, WWWForm form) { this.url = url; task = Task.Run(() => Fetch(form.data, form.headers)); }

        async Task Fetch(byte[] post, Dictionary<string, string> headers)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    _bytes = File.ReadAllBytes(new Uri(url).LocalPath);
                    return;
                }
                var request = new HttpRequestMessage(post == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (post != null)
                {
                    request.Content = new ByteArrayContent(post);
                    foreach (var h in headers)
                        if (!request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value)) request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                using var response = await client.SendAsync(request);
                _bytes = await response.Content.ReadAsByteArrayAsync();
                if (!response.IsSuccessStatusCode) _error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                _error = e is TaskCanceledException ? "Request timeout" : e.InnerException?.Message ?? e.Message;
            }
        }

        public bool isDone
        {
            get
            {
                if (EngineHost.frameCount == madeInFrame) return false;
                task.Wait();
                return true;
            }
        }

        public override bool keepWaiting => !isDone;
        /// <summary>
        /// Unlike isDone, error, text and LoadImageIntoTexture wait for the request even in the
        /// frame that made the WWW, so reading them early blocks.
        /// </summary>
        public string error { get { Done(); return _error; } }
        public string text { get { Done(); return Encoding.UTF8.GetString(_bytes); } }
        public void LoadImageIntoTexture(Texture2D tex) { Done(); tex.LoadImage(_bytes); }

        void Done() => task.Wait();
    }

    // Public fields (not [NonSerialized]) and [SerializeField] fields, as Unity's serializer sees them.
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            NumberHandling = JsonNumberHandling.AllowReadingFromString,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { UnityFields } }
        };

        static void UnityFields(JsonTypeInfo info)
        {
            if (info.Kind != JsonTypeInfoKind.Object) return;
            for (int i = info.Properties.Count - 1; i >= 0; i--)
                if (!(info.Properties[i].AttributeProvider is FieldInfo f) || f.IsDefined(typeof(NonSerializedAttribute), false)) info.Properties.RemoveAt(i);
            // With these flags, GetFields returns only private fields declared on this type
            // itself, so a private [SerializeField] field of a base class is not read or written.
            foreach (var f in info.Type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (f.IsDefined(typeof(SerializeField), false))
                {
                    var p = info.CreateJsonPropertyInfo(f.FieldType, f.Name);
                    p.Get = f.GetValue;
                    p.Set = f.SetValue;
                    info.Properties.Add(p);
                }
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
            => string.IsNullOrEmpty(json) ? null : JsonSerializer.Deserialize(json, type, options);
    }
}
