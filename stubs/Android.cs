// Stand-in for the Android host (Mono for Android can't be had here): only the members that the
// game calls. Shared preferences are kept for real, one XML file per preferences name as Android
// keeps shared_prefs/<name>.xml, in $SHARED_PREFS_DIR (default: the user's local application
// data folder, Crashland/shared_prefs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class Application
    {
        public static Context Context { get; } = new Context();
    }

    public class Activity
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>What the launcher calls to start the activity.</summary>
        public void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }
    }

    /// <summary>Plays the launcher's part: creates the main activity and starts it.</summary>
    static class Launcher
    {
        static void Main()
        {
            new Crashland.Activity1().PerformCreate(null);
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0
    }

    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    public class Context
    {
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            string folder = Environment.GetEnvironmentVariable("SHARED_PREFS_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Crashland", "shared_prefs");
            // Android returns one shared object per name within a process; this stub reads the
            // file into a new object on each call, so objects opened earlier miss later commits.
            return new SharedPreferences(Path.Combine(folder, name + ".xml"));
        }
    }

    /// <summary>One preferences file: read when opened, written whole on each Commit.</summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, object> edits = new Dictionary<string, object>();

        public SharedPreferences(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                foreach (XElement entry in XDocument.Load(path).Root.Elements())
                {
                    values[(string)entry.Attribute("name")] = entry.Name == "int" ? (int)entry.Attribute("value") : entry.Value;
                }
            }
        }

        public int GetInt(string key, int defValue)
        {
            return values.TryGetValue(key, out object value) ? (int)value : defValue;
        }

        public string GetString(string key, string defValue)
        {
            return values.TryGetValue(key, out object value) ? (string)value : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            // Android gives each Edit call a new editor; here every Edit shares one and clears its
            // pending changes, dropping any not yet committed.
            edits.Clear();
            return this;
        }

        public ISharedPreferencesEditor PutInt(string key, int value)
        {
            edits[key] = value;
            return this;
        }

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            edits[key] = value;
            return this;
        }

        public bool Commit()
        {
            foreach (var edit in edits)
            {
                values[edit.Key] = edit.Value;
            }
            edits.Clear();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(new XElement("map", values.Select(entry => entry.Value is int
                ? new XElement("int", new XAttribute("name", entry.Key), new XAttribute("value", entry.Value))
                : new XElement("string", new XAttribute("name", entry.Key), entry.Value)))).Save(path);
            return true;
        }
    }
}

// Named by the game's using lines only.
namespace Android.Content.PM { }
namespace Android.Graphics { }
namespace Android.Media { }
namespace Android.Runtime { }
namespace Android.Views { }
namespace Android.Widget { }
namespace Java.Lang { }
namespace Java.Util { }
