// Stand-in for Android.Views, Android.Widget and Android.Graphics of Mono.Android: views made
// from the app's layouts, with ids, taps and what they show; nothing is drawn.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }

    public enum Keycode { Back = 4 }

    public enum LayerType { Software = 1 }

    public class KeyEvent { }

    public class View
    {
        public View(Context context) => Context = context;

        public Context Context { get; }
        public int Id { get; set; }
        public event EventHandler Click;

        public void SetLayerType(LayerType layerType, Paint paint) { }
        public T FindViewById<T>(int id) where T : View => (T)Find(id);
        internal virtual View Find(int id) => Id == id ? this : null;

        // A tap: runs the Click handlers, if any.
        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => children[index];
        public void AddView(View child) => children.Add(child);
        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater
    {
        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        private readonly Context context;

        private LayoutInflater(Context context) => this.context = context;
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        // Reads layout/<name>.axml; the root is not attached to a parent.
        public View Inflate(int resource, ViewGroup root) => Make(XElement.Load(ResourceIdManager.File("layout", ResourceIdManager.Name("Layout", resource) + ".axml")));

        // A view for each element: the stand-in's class of that name, else a plain ViewGroup.
        private View Make(XElement element)
        {
            string name = element.Name.LocalName.Split('.').Last();
            // An element naming a class the stub lacks becomes a plain ViewGroup, where Android's
            // inflater throws an InflateException.
            Type type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(View).IsAssignableFrom(t)) ?? typeof(ViewGroup);
            View view = (View)Activator.CreateInstance(type, context);
            // Only android:id is read; Android also applies attributes such as android:text and
            // android:src, which this stub ignores, so Text and Drawable stay null until code sets
            // them.
            string id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = ResourceIdManager.Id("Id", id.Substring(id.IndexOf('/') + 1));
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).AddView(Make(child));
            return view;
        }
    }
}

namespace Android.Widget
{
    public class TextView : Views.View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; }
    }

    public class ImageButton : Views.View
    {
        public ImageButton(Context context) : base(context) { }

        public Drawable Drawable { get; private set; }
        public void SetImageResource(int resId) => Drawable = new Drawable(ResourceIdManager.Name("Drawable", resId));
    }
}

namespace Android.Graphics
{
    public class Paint { }
}

namespace Android.Graphics.Drawables
{
    // A picture of drawable/, by its resource name.
    public class Drawable
    {
        public Drawable(string name) => Name = name;
        public string Name { get; }
    }
}
