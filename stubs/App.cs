// Stand-in for Android.App of Mono.Android, with the device's part (Host): activities, their back stack and dialogs.
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        // The view tree that SetContentView inflated.
        public View ContentView { get; private set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        public bool RequestWindowFeature(WindowFeatures featureId) => true;
        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.From(this).Inflate(layoutResID, null);
        public View FindViewById(int id) => FindViewById<View>(id);
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);
        public void Finish() => Host.Stack.Remove(this);

        // Back finishes the activity, as Android's does.
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back)
                return false;
            Finish();
            return true;
        }
    }

    public class AlertDialog
    {
        public string Title { get; private set; }
        public string Message { get; private set; }
        public bool Cancelable { get; private set; } = true;
        // The button handlers by label, in the order they were set.
        public Dictionary<string, EventHandler<DialogClickEventArgs>> Buttons { get; } = new Dictionary<string, EventHandler<DialogClickEventArgs>>();

        // A tap on a button: its handler runs and the dialog closes.
        public void Click(string label)
        {
            Buttons[label](this, new DialogClickEventArgs());
            Host.Dialog = null;
        }

        public class Builder
        {
            private readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context) { }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[text] = handler; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[text] = handler; return this; }
            public AlertDialog Show() => Host.Dialog = dialog;
        }
    }

    // The device: starts activities and keeps the back stack (its top is the screen shown), the
    // dialog shown over it and the intents handed to other apps.
    public static class Host
    {
        public static readonly List<Activity> Stack = new List<Activity>();
        public static readonly List<Intent> Sent = new List<Intent>();
        public static AlertDialog Dialog { get; set; }
        // Where shared preferences are kept; they last between launches.
        public static string DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "android-stand-in", "shared_prefs");
        public static Activity Top => Stack.LastOrDefault();

        public static Activity Start(Intent intent)
        {
            ResourceIdManager.Find(intent.Component.Assembly);
            Activity activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Stack.Add(activity);
            activity.OnCreate(null);
            return activity;
        }

        // Back goes to an open dialog first, which only a cancelable one obeys.
        public static void Back()
        {
            if (Dialog == null)
                Top?.OnKeyDown(Keycode.Back, new KeyEvent());
            else if (Dialog.Cancelable)
                Dialog = null;
        }
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}
