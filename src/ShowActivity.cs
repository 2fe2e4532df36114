/*
 * Builds the screen that lists online storage services: it loads a banner ad, builds a fixed list
 * of entries, and shows them through MyAdapter in a vertical RecyclerView. Tapping a row looks up
 * that entry's URL by the position the adapter reports, then starts WebActivity with it. The list
 * is local to OnCreate and shared by the adapter and the click handler, so row positions and list
 * indices stay aligned.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace CyleLix
{
    [Activity(Label = "@string/app_name")]
    public class ShowActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            //Removes the title bar
            base.OnCreate(savedInstanceState);
            // Window features must be requested before SetContentView, so this call has to stay
            // ahead of it.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.show_activity);

            //Locks the orientation to portrait
            RequestedOrientation = ScreenOrientation.Portrait;

            //Loads the ads into the App
            MobileAds.Initialize(this, "ca-app-pub-0000000000000000~0000000000");
            // The ad view comes from the inflated layout, so this lookup only works after
            // SetContentView has run.
            AdView adView = FindViewById<AdView>(Resource.Id.adView);
            AdRequest adRequest = new AdRequest.Builder().Build();
            adView.LoadAd(adRequest);

            //Create a list of the several login pages
            List<titleAndMessage> titleAndMessages = new List<titleAndMessage>();
            // Each entry gives the row title, a localized description from string resources, and
            // the address opened on tap; list order is row order, so this entry is row 0 of the
            // fifteen.
            titleAndMessages.Add(new titleAndMessage() { title = "Google", message = Resources.GetString(Resource.String.GoogleDrive), url = "https://www.google.com/drive/" });
            titleAndMessages.Add(new titleAndMessage() { title = "Dropbox", message = Resources.GetString(Resource.String.Dropbox), url = "https://www.dropbox.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "MEGA.nz", message = Resources.GetString(Resource.String.Mega), url = "https://mega.nz/" });
            titleAndMessages.Add(new titleAndMessage() { title = "Degoo", message = Resources.GetString(Resource.String.Degoo), url = "https://degoo.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "Yandex.Disk", message = Resources.GetString(Resource.String.YandexDisk), url = "https://disk.yandex.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "MediaFire", message = Resources.GetString(Resource.String.MediaFire), url = "https://www.mediafire.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "Microsoft", message = Resources.GetString(Resource.String.MicrosoftOne), url = "https://onedrive.live.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "Jumpshare", message = Resources.GetString(Resource.String.Jumpshare), url = "https://jumpshare.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "ASUS WebStorage", message = Resources.GetString(Resource.String.ASUS), url = "https://www.asuswebstorage.com/navigate/" });
            titleAndMessages.Add(new titleAndMessage() { title = "pCloud - File Security Made Simple", message = Resources.GetString(Resource.String.pCloud), url = "https://www.pcloud.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "Backblaze", message = Resources.GetString(Resource.String.Backblaze), url = "https://www.backblaze.com" });
            titleAndMessages.Add(new titleAndMessage() { title = "Box", message = Resources.GetString(Resource.String.Box), url = "https://account.box.com/login" });
            titleAndMessages.Add(new titleAndMessage() { title = "FlipDrive", message = Resources.GetString(Resource.String.FlipDrive), url = "https://www.flipdrive.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "HiDrive", message = Resources.GetString(Resource.String.HiDrive), url = "https://www.free-hidrive.com/" });
            titleAndMessages.Add(new titleAndMessage() { title = "hubiC", message = Resources.GetString(Resource.String.hubiC), url = "https://hubic.com/" });

            //Creates the recycler view
            RecyclerView recyclerView = (RecyclerView)FindViewById(Resource.Id.my_recyclerView);
            // LinearLayoutManager lays the rows out in a single vertical column by default.
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            // The adapter receives this list itself, and the click handler below indexes the same
            // list.
            MyAdapter myAdapter = new MyAdapter(titleAndMessages);
            recyclerView.SetAdapter(myAdapter);
            recyclerView.SetItemAnimator(new DefaultItemAnimator());
            // Draws a divider line between consecutive rows.
            recyclerView.AddItemDecoration(new DividerItemDecoration(this, DividerItemDecoration.Vertical));

            //Defines the click listener for the recycler view
            myAdapter.ItemClick += (sender, position) =>
            {
                // Position 2, for example, selects the third entry and sends its URL; the key
                // theurl must match the one WebActivity reads with GetStringExtra.
                Intent intent = new Intent(this, typeof(WebActivity));
                intent.PutExtra("theurl", titleAndMessages[position].url);
                StartActivity(intent);
            };
        }
    }
}
