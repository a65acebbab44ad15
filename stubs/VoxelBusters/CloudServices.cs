// Stand-in for the VoxelBusters native plugins SDK, written for this project: the cloud key-value store.
// The store is CloudServices.Store, which the host and the tests read and may preload; when the host sets
// CloudServices.FilePath, Initialise reads the store from that file and Synchronise writes it back, so a
// second run finds what the first uploaded.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace VoxelBusters.NativePlugins
{
    public class CloudServices
    {
        public delegate void KeyValueStoreDidInitialise(bool _success);

        public static event KeyValueStoreDidInitialise KeyValueStoreDidInitialiseEvent;

        /// <summary>Host-readable and preloadable: the cloud's keys and values.</summary>
        public static Dictionary<string, string> Store = new Dictionary<string, string>();

        /// <summary>Host-settable: the file that keeps the store between runs (null: memory only).</summary>
        public static string FilePath;

        public void Initialise()
        {
            if (!string.IsNullOrEmpty(FilePath) && File.Exists(FilePath))
            {
                Store = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath));
            }
            if (KeyValueStoreDidInitialiseEvent != null)
            {
                KeyValueStoreDidInitialiseEvent(true);
            }
        }

        public string GetString(string _key)
        {
            string value;
            return Store.TryGetValue(_key, out value) ? value : null;
        }

        public void SetString(string _key, string _value)
        {
            Store[_key] = _value;
        }

        public bool Synchronise()
        {
            if (!string.IsNullOrEmpty(FilePath))
            {
                File.WriteAllText(FilePath, JsonSerializer.Serialize(Store));
            }
            return true;
        }
    }
}
