// Stand-in for UnityEngine's Application, SceneManagement, PlayerPrefs, Debug and Resources:
// PlayerPrefs and persistentDataPath live in one folder, GAME_DATA_DIR (default ./save).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string DataDir
        {
            get
            {
                string dir = Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "save");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
        public static string persistentDataPath { get { return DataDir; } }
        public static string loadedLevelName { get { return Host.ActiveScene; } }
        /// <summary>Set by the host; the player has network unless it says otherwise.</summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static readonly List<string> OpenedURLs = new List<string>();
        public static bool quitRequested;
        public static void LoadLevel(string name) { Host.RequestLoad(name, false); }
        public static void LoadLevelAdditive(string name) { Host.RequestLoad(name, true); }
        /// <summary>
        /// Only adds the URL to OpenedURLs, where Unity opens it in the browser or the app that
        /// handles it.
        /// </summary>
        public static void OpenURL(string url) { OpenedURLs.Add(url); }
        /// <summary>
        /// Only sets quitRequested for the host to read, where Unity shuts the player down.
        /// </summary>
        public static void Quit() { quitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("[log] " + message); }
        /// <summary>
        /// Kept in Host.Errors and not printed, where Unity writes it to the console and log.
        /// </summary>
        public static void LogError(object message) { Host.Errors.Add("LogError: " + message); }
        /// <summary>
        /// These draw calls are empty, unlike Unity, which draws the line or ray in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string FilePath { get { return Path.Combine(Application.DataDir, "PlayerPrefs.json"); } }
        static string loadedFrom;

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                }
                return values;
            }
        }
        static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            // Rewrites the whole file on every Set, where Unity keeps changes in memory until
            // PlayerPrefs.Save or quit.
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
        }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }
        /// <summary>Every key and its value, for the host's `prefs` step.</summary>
        public static IEnumerable<KeyValuePair<string, JsonElement>> All() { return Values; }
    }

    public class TextAsset : Object
    {
        public string text;
        public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text ?? ""); } }
    }

    public static class Resources
    {
        /// <summary>A TextAsset comes from the game's data files under Resources/; any other asset is a blank placeholder.</summary>
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            string baseName = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            foreach (string ext in new[] { "", ".json", ".txt", ".bytes" })
                if (File.Exists(baseName + ext) && type.IsAssignableFrom(typeof(TextAsset)))
                    return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(baseName + ext) };
            if (type == typeof(TextAsset)) return null;
            // When no text file matches, any type but TextAsset gets a new placeholder object or
            // component, where Unity's Resources.Load returns null.
            if (type == typeof(Object)) type = typeof(GameObject);
            if (type == typeof(GameObject)) return new GameObject(path, true);
            if (typeof(Component).IsAssignableFrom(type)) return new GameObject(path, true).GetComponent(type);
            var blank = (Object)Activator.CreateInstance(type, true);
            blank.name = path; blank.isPlaceholder = true;
            return blank;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Host.RequestLoad(sceneName, mode == LoadSceneMode.Additive); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Host.RequestLoad(sceneName, mode == LoadSceneMode.Additive); }
        public static bool UnloadScene(string sceneName) { Host.Unload(sceneName); return true; }
    }
}
