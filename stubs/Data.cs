// A stand-in for Unity (not the engine): saved files, settings, JSON, resources and audio time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>Host.persistentDataPath, else the PERSISTENT_DATA_PATH variable, else a temp folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Host.persistentDataPath
                    ?? Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
                    ?? Path.Combine(Path.GetTempPath(), "yoruba-greetings");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Opens nothing: prints and records the address.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
            Host.openedUrls.Add(url);
        }

        public static void Quit() { Host.quitRequested = true; }
    }

    /// <summary>Kept in PlayerPrefs.json in the persistent data folder, so they outlive a run.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, double> prefs;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, double> Prefs
        {
            get
            {
                if (prefs == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    prefs = File.Exists(loadedFrom)
                        ? JsonSerializer.Deserialize<Dictionary<string, double>>(File.ReadAllText(loadedFrom))
                        : new Dictionary<string, double>();
                }
                return prefs;
            }
        }

        internal static void Unload() { prefs = null; }

        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static int GetInt(string key) { return Prefs.TryGetValue(key, out double value) ? (int)value : 0; }
        public static float GetFloat(string key) { return Prefs.TryGetValue(key, out double value) ? (float)value : 0; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }

        static void Set(string key, double value)
        {
            Prefs[key] = value;
            File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
        }
    }

    /// <summary>Public fields only, as Unity's serializer writes them.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    /// <summary>Reads the Resources folder beside the build: NAME.wav as an AudioClip, NAME.txt as a TextAsset.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out Object asset)) return asset;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".wav")) asset = AudioClip.FromWav(Path.GetFileName(path), File.ReadAllBytes(file + ".wav"));
            else if (File.Exists(file + ".txt")) asset = new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".txt") };
            loaded[path] = asset;
            return asset;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }

        /// <summary>The length comes from the header: data bytes over bytes a second.</summary>
        internal static AudioClip FromWav(string name, byte[] wav)
        {
            if (Encoding.ASCII.GetString(wav, 0, 4) != "RIFF" || Encoding.ASCII.GetString(wav, 8, 4) != "WAVE")
                throw new InvalidDataException(name + " is not a WAV file");
            int bytesPerSecond = 0;
            for (int at = 12; at + 8 <= wav.Length; at += 8 + BitConverter.ToInt32(wav, at + 4))
            {
                string chunk = Encoding.ASCII.GetString(wav, at, 4);
                if (chunk == "fmt ") bytesPerSecond = BitConverter.ToInt32(wav, at + 16);
                if (chunk == "data") return new AudioClip { name = name, length = (float)BitConverter.ToInt32(wav, at + 4) / bytesPerSecond };
            }
            throw new InvalidDataException(name + " has no data chunk");
        }
    }

    /// <summary>time runs while it plays and the clip stops at its end; Play after Pause resumes.</summary>
    public class AudioSource : Behaviour
    {
        AudioClip current;
        bool playing, paused;
        public float volume = 1;
        public float time;

        /// <summary>A new clip stops the old one.</summary>
        public AudioClip clip
        {
            get { return current; }
            set { if (value != current) Stop(); current = value; }
        }

        public bool isPlaying { get { return playing; } }

        public void Play()
        {
            if (current == null) return;
            if (!paused) time = 0;
            playing = true;
            paused = false;
        }

        public void Stop() { playing = paused = false; time = 0; }

        public void Pause()
        {
            paused = playing;
            playing = false;
        }

        internal void Advance(float deltaTime)
        {
            if (!playing) return;
            time += deltaTime;
            if (time >= current.length) Stop();
        }
    }
}
