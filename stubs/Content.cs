// Stand-in for Android.Content, Android.Content.Res, Android.Net, Android.Runtime and Java.Util of
// Mono.Android: intents, shared preferences kept in files, and the app's resources read from Resources/.
using Android.App;
using Android.Content.Res;
using Java.Util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content
{
    public class Context
    {
        public Resources Resources { get; } = new Resources();

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new SharedPreferences(Path.Combine(Host.DataFolder, name + ".xml"));
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        // An intent for no activity of this app is handed to another app.
        public void StartActivity(Intent intent)
        {
            if (intent.Component == null)
                Host.Sent.Add(intent);
            else
                Host.Start(intent);
        }
    }

    public class Intent
    {
        private readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent(string action) => Action = action;
        public Intent(Context packageContext, Type type) => Component = type;

        public string Action { get; }
        public Type Component { get; }
        public Net.Uri Data { get; private set; }

        public Intent SetData(Net.Uri data) { Data = data; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.GetValueOrDefault(name);
    }

    public enum FileCreationMode { Private = 0 }

    public class DialogClickEventArgs : EventArgs { }

    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        bool Commit();
    }

    // One preferences file, in Android's format: <map><int name="…" value="…" /></map>.
    internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        private readonly string file;
        private readonly XElement map;

        public SharedPreferences(string file)
        {
            this.file = file;
            map = File.Exists(file) ? XElement.Load(file) : new XElement("map");
        }

        private XElement Entry(string key) => map.Elements("int").FirstOrDefault(e => (string)e.Attribute("name") == key);
        public int GetInt(string key, int defValue) => (int?)Entry(key)?.Attribute("value") ?? defValue;
        public ISharedPreferencesEditor Edit() => this;

        public ISharedPreferencesEditor PutInt(string key, int value)
        {
            Entry(key)?.Remove();
            map.Add(new XElement("int", new XAttribute("name", key), new XAttribute("value", value)));
            return this;
        }

        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            map.Save(file);
            return true;
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        private XElement strings;

        public Configuration Configuration { get; } = new Configuration();

        // The string of that id, from values/Strings.xml, read once.
        public string GetString(int id)
        {
            string name = Runtime.ResourceIdManager.Name("String", id);
            strings ??= XElement.Load(Runtime.ResourceIdManager.File("values", "Strings.xml"));
            return strings.Elements("string").First(e => (string)e.Attribute("name") == name).Value;
        }
    }

    public class Configuration
    {
        // The device language is the current UI culture's.
        public Locale Locale => new Locale(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
    }
}

namespace Java.Util
{
    public class Locale
    {
        public Locale(string language) => Language = language;
        public string Language { get; }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private string uriString;

        public static Uri Parse(string uriString) => new Uri { uriString = uriString };
        public override string ToString() => uriString;
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) => FullName = fullName;
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    // Stands for aapt's ids: the app's Resource class, found through its ResourceDesigner attribute.
    public static class ResourceIdManager
    {
        private static Type resource;

        // The app has no library resources whose ids need updating.
        public static void UpdateIdValues() { }
        internal static void Find(Assembly app) => resource = app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName);
        // The name of an id of one type (Id, Layout, String, Drawable).
        public static string Name(string type, int id) => resource.GetNestedType(type).GetFields().First(f => (int)f.GetValue(null) == id).Name;
        internal static int Id(string type, string name) => (int)resource.GetNestedType(type).GetField(name).GetValue(null);
        // A file under Resources/, copied beside the build's output.
        internal static string File(string folder, string name) => Path.Combine(AppContext.BaseDirectory, "Resources", folder, name);
    }
}
