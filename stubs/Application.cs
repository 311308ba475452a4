// Stand-in for Unity's Application, PlayerPrefs, Handheld and Social. Social is a sign-in
// stand-in: no player is ever signed in and no score is reported.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, OSXPlayer, IPhonePlayer, Android }

    public static class Application
    {
        /// <summary>Where PlayerPrefs keeps its file; the host sets it through Engine.Reset.</summary>
        public static string persistentDataPath { get; internal set; }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        /// <summary>Index of the scene loaded last, in the order the host registered them.</summary>
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }
        public static void LoadLevel(int index) { Engine.RequestLoad(index); }

        /// <summary>Tells the host to end.</summary>
        public static void Quit() { Engine.QuitRequested = true; }

        /// <summary>There is no browser: the address is logged.</summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    /// <summary>Ints kept in one file under persistentDataPath, written by Save.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        internal static void Load()
        {
            values.Clear();
            if (Application.persistentDataPath == null || !File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int tab = line.LastIndexOf('\t');
                if (tab > 0) values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
            }
        }

        public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }

        public static void Save()
        {
            if (Application.persistentDataPath == null) return;
            Directory.CreateDirectory(Application.persistentDataPath);
            var lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }

    /// <summary>No device: a vibration is logged.</summary>
    public static class Handheld
    {
        public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
    }

    public class LocalUser
    {
        public bool authenticated { get { return false; } }
    }

    public static class Social
    {
        public static LocalUser localUser { get; } = new LocalUser();

        /// <summary>Nobody is signed in, so the report fails.</summary>
        public static void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
    }
}
