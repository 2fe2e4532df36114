// The start, doing the device's part: it launches the app's MainLauncher activity on the stand-in
// host, prints the screen, and reads a command a line: tap <view id | row | button>, link <url>, back.
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CyleLix.Example
{
    public class Program
    {
        public static void Main()
        {
            // Loads the CyleLix assembly and picks the first type whose Activity attribute sets
            // MainLauncher; First throws when no type does.
            Type launcher = Assembly.Load("CyleLix").GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            // Host.Start records that assembly's Resource class before creating the activity, and
            // every ResourceIdManager.Name call here depends on it.
            Host.Start(new Intent(null, launcher));
            Print();
            string line;
            // Ends when the back stack is empty, the app having closed, or when input runs out.
            while (Host.Top != null && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 2);
                if (!Do(words[0], words.Length > 1 ? words[1].Trim() : ""))
                    Console.WriteLine("Nothing on screen fits: " + line);
                Print();
            }
        }

        // Carries out a command; false when it fits nothing on screen.
        private static bool Do(string command, string target)
        {
            List<View> views = Views(Host.Top.ContentView).ToList();
            RecyclerView list = views.OfType<RecyclerView>().FirstOrDefault();
            WebView page = views.OfType<WebView>().FirstOrDefault();
            // A view matches when the name of its Resource.Id field equals the target; views with
            // Id 0 are never matched.
            View view = views.FirstOrDefault(v => v.Id != 0 && ResourceIdManager.Name("Id", v.Id) == target);
            // Back comes first so it works under a dialog; an open dialog then takes taps on its
            // buttons and refuses everything else. Rows count from 1, so "tap 3" clicks child 2,
            // and a number is tried as a row before as an id.
            if (command == "back")
                Host.Back();
            else if (command == "tap" && Host.Dialog != null && Host.Dialog.Buttons.ContainsKey(target))
                Host.Dialog.Click(target);
            else if (Host.Dialog != null)
                return false;
            else if (command == "tap" && list != null && int.TryParse(target, out int row) && row >= 1 && row <= list.ChildCount)
                list.GetChildAt(row - 1).PerformClick();
            else if (command == "tap" && view != null)
                view.PerformClick();
            else if (command == "link" && page != null && target != "")
                page.TapLink(target);
            else
                return false;
            return true;
        }

        private static void Print()
        {
            if (Host.Top == null)
            {
                Console.WriteLine("The app closed.");
                return;
            }
            Console.WriteLine($"[{Host.Top.GetType().Name}]");
            // Only views with an id are printed, as their name comes from it.
            foreach (View view in Views(Host.Top.ContentView).Where(v => v.Id != 0))
                Console.WriteLine($"  {ResourceIdManager.Name("Id", view.Id)}: {Shows(view)}");
            AlertDialog dialog = Host.Dialog;
            if (dialog != null)
                Console.WriteLine($"  dialog{(dialog.Cancelable ? "" : " (Back cannot close it)")}: {dialog.Title}\n    {dialog.Message}\n    buttons: {string.Join(" | ", dialog.Buttons.Keys)}");
            foreach (Intent intent in Host.Sent)
                Console.WriteLine($"  handed to another app: {intent.Action} {intent.Data}");
            // Cleared after printing, so each handed-off intent is shown once.
            Host.Sent.Clear();
        }

        /// <summary>
        /// List rows print as "1. title: text", numbered as tap expects, joining each row's
        /// TextView texts.
        /// </summary>
        private static string Shows(View view) => view switch
        {
            ImageButton button => "picture " + button.Drawable?.Name,
            AdView ad => ad.Request == null ? "ad banner, empty" : "ad banner, ad requested",
            WebView page => $"{page.Url} (JavaScript {(page.Settings.JavaScriptEnabled ? "on" : "off")})",
            RecyclerView list => string.Concat(Enumerable.Range(0, list.ChildCount).Select(i =>
                $"\n    {i + 1}. " + string.Join(": ", Views(list.GetChildAt(i)).OfType<TextView>().Select(t => t.Text)))),
            _ => (view as TextView)?.Text
        };

        // The views of a tree, without a list's rows.
        private static IEnumerable<View> Views(View view)
        {
            // A RecyclerView is not descended into, so its rows are reached by number, not listed
            // as views; a parent comes before its children.
            IEnumerable<View> children = view is ViewGroup group && !(view is RecyclerView) ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Views(group.GetChildAt(i))) : Enumerable.Empty<View>();
            return children.Prepend(view);
        }
    }
}
