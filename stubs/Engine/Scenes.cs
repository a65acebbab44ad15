// Stand-in for the Unity engine (part: UnityEngine.SceneManagement and AsyncOperation), written for this project;
// it draws nothing.
// Scenes are builders the host registers by build index; loading one runs its builder, and the objects made
// meanwhile belong to it (their Awake/OnEnable run once the builder returns, as after a scene load).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        internal float _progress;
        public bool isDone => done;
        public float progress => _progress;
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    internal sealed class SceneData
    {
        public int handle, buildIndex;
        public string name;
    }

    public struct Scene
    {
        readonly SceneData data;
        internal Scene(SceneData data) { this.data = data; }
        public override bool Equals(object o) => o is Scene s && s.data == data;
        public override int GetHashCode() => data?.handle ?? 0;
    }

    public static class SceneManager
    {
        internal static readonly Dictionary<int, (string name, Action build)> registry = new Dictionary<int, (string, Action)>();
        internal static readonly List<SceneData> loaded = new List<SceneData>();
        internal static SceneData active, building;
        internal static SceneData dontDestroy = new SceneData { handle = -1, buildIndex = -1, name = "DontDestroyOnLoad" };
        static readonly List<(AsyncOperation op, Action run)> operations = new List<(AsyncOperation, Action)>();
        static int nextHandle;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (!registry.ContainsKey(sceneBuildIndex))
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            var op = new AsyncOperation();
            operations.Add((op, () => Load(sceneBuildIndex, mode)));
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex) => Unload(loaded.FirstOrDefault(s => s.buildIndex == sceneBuildIndex));

        static AsyncOperation Unload(SceneData data)
        {
            if (data == null)
            {
                Debug.LogError("Scene to unload is invalid");
                return null;
            }
            var op = new AsyncOperation();
            operations.Add((op, () =>
            {
                foreach (var g in EngineHost.objects.Where(g => g.transform.parent == null && g.sceneData == data).ToList())
                    EngineHost.DestroyNow(g);
                loaded.Remove(data);
                // Nothing stops the last loaded scene from being unloaded in this stub, which then
                // leaves active null; Unity refuses to unload the last loaded scene.
                if (active == data) active = loaded.FirstOrDefault();
            }));
            return op;
        }

        // Run by the frame: operations finish in order; one held back by allowSceneActivation stops at 0.9 and holds
        // the ones behind it.
        internal static void ProcessOperations()
        {
            while (operations.Count > 0)
            {
                var (op, run) = operations[0];
                // Progress goes from 0 straight to 0.9 when the frame first reaches this
                // operation, where Unity's rises gradually as the scene loads.
                op._progress = 0.9f;
                if (!op.allowSceneActivation) return;
                operations.RemoveAt(0);
                run();
                op._progress = 1f;
                op.done = true;
            }
        }

        static void Load(int buildIndex, LoadSceneMode mode)
        {
            var (name, build) = registry[buildIndex];
            if (mode == LoadSceneMode.Single)
            {
                foreach (var g in EngineHost.objects.Where(g => g.transform.parent == null && g.sceneData != dontDestroy).ToList())
                    EngineHost.DestroyNow(g);
                loaded.Clear();
                EngineHost.levelLoadTime = EngineHost.time;
            }
            var data = new SceneData { handle = ++nextHandle, buildIndex = buildIndex, name = name };
            loaded.Add(data);
            if (mode == LoadSceneMode.Single || active == null) active = data;
            building = data;
            EngineHost.deferDepth++;
            try { build(); }
            catch (Exception e) { Debug.LogException(e); }
            finally { EngineHost.deferDepth--; building = null; }
            EngineHost.RefreshAll();
            if (sceneLoaded != null) EngineHost.Guard(() => sceneLoaded?.Invoke(new Scene(data), mode));
        }

        internal static void Clear()
        {
            loaded.Clear();
            operations.Clear();
            active = building = null;
            sceneLoaded = null;
        }
    }
}
