// Stand-in for the Unity engine (part: Time, Debug, Application, SystemInfo, Screen, Resources), written for this
// project; it draws nothing.
// The clock is the simulated one the host advances.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)EngineHost.Now;
        public static float deltaTime => EngineHost.inFixed ? EngineHost.fixedDeltaTime : EngineHost.frameTime * EngineHost.timeScale;
        /// <summary>
        /// A negative value is stored as 0.
        /// </summary>
        public static float timeScale { get => EngineHost.timeScale; set => EngineHost.timeScale = Math.Max(0f, value); }
        public static float timeSinceLevelLoad => (float)(EngineHost.Now - EngineHost.levelLoadTime);
    }

    public static class Debug
    {
        public static void Log(object message) => EngineHost.log.WriteLine(Text(message));
        /// <summary>
        /// Errors go only to standard error, not to the host log that Log writes to.
        /// </summary>
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + Text(message));
        public static void LogException(Exception exception)
        {
            EngineHost.exceptions.Add(exception);
            Console.Error.WriteLine("Exception: " + exception);
        }
        static string Text(object message) => message == null ? "Null" : message.ToString();
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, IPhonePlayer = 8, Android = 11
    }

    public enum SystemLanguage
    {
        Chinese = 6, English = 10, Portuguese = 28, Russian = 30, Spanish = 34, ChineseSimplified = 40, ChineseTraditional = 41
    }

    public static class Application
    {
        /// <summary>
        /// This can be set here, unlike Unity, where platform is read-only; it starts as Android.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        /// <summary>
        /// Always false in this stub, even when platform is set to an editor value.
        /// </summary>
        public static bool isEditor => false;

        public static void OpenURL(string url)
        {
            // Nothing is opened in this stub, unlike Unity, which hands the address to the system;
            // the address is only recorded and logged.
            EngineHost.lastOpenedURL = url;
            EngineHost.log.WriteLine("OpenURL: " + url);
        }

        public static void Quit()
        {
            EngineHost.quitRequested = true;
            EngineHost.log.WriteLine("Application.Quit");
        }
    }

    public static class SystemInfo
    {
        static string id;
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id == null)
                {
                    // The id is a hash of the machine and user names, so it is the same on every
                    // run for that pair.
                    var hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    id = Convert.ToHexString(hash).ToLowerInvariant();
                }
                return id;
            }
        }
    }

    public enum ScreenOrientation { Portrait = 1 }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1080 by 1920 in this stub and cannot be changed, unlike Unity,
        /// which reports the real screen.
        /// </summary>
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }

    // There is no art: every load answers a blank asset of the asked type, named after the last part of the path.
    public static class Resources
    {
        static readonly Dictionary<(Type, string), Object> loaded = new Dictionary<(Type, string), Object>();

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (loaded.TryGetValue((systemTypeInstance, path), out var o) && o) return o;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (systemTypeInstance == typeof(GameObject)) o = new GameObject(name, true);
            else if (systemTypeInstance == typeof(Texture2D)) o = new Texture2D(1, 1);
            else if (systemTypeInstance == typeof(Sprite))
            {
                var tex = new Texture2D(1, 1) { name = name };
                o = Sprite.Create(tex, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            }
            else
            {
                o = (Object)Activator.CreateInstance(systemTypeInstance, true);
                if (o is TMPro.TMP_FontAsset font) font.material = new Material { name = name + " Material" };
            }
            o.name = name;
            return loaded[(systemTypeInstance, path)] = o;
        }
    }
}
