/*
 * Sets up the launcher screen in portrait with no title bar, loads a banner ad, and shows one of
 * six drawables on an image button, picked by a random generator seeded with the current date, so
 * the same date gives the same picture. Tapping the button opens ShowActivity. A launch counter in
 * shared preferences is read, checked and then stored with one added on every creation. When the
 * value read is 5, a rating dialog appears in Chinese, Portuguese, Spanish or English, depending
 * on the device language.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Gms.Ads;
using Android.Runtime;
using Android.Graphics.Drawables;
using System;
using Android.Views;
using Android.Graphics;
using Android.Content;
using Android.Net;
using Android.Content.PM;

namespace CyleLix
{
	[Activity (Label = "@string/app_name", MainLauncher = true)]
	public class MainActivity : Activity
	{

		/// <summary>
		/// Held as a field so the click handler attached below refers to the same button.
		/// </summary>
		private ImageButton imageButton1;
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// Window features must be requested before SetContentView adds content, or Android
			// throws, so this order has to stay.
			RequestWindowFeature (WindowFeatures.NoTitle);
			SetContentView (Resource.Layout.Main);


			RequestedOrientation = ScreenOrientation.Portrait;

			MobileAds.Initialize (this, "ca-app-pub-0000000000000000~0000000000");              
			// The layout must contain an AdView with this id, or adView is null and LoadAd
			// throws.
			AdView adView = FindViewById<AdView> (Resource.Id.adView);
			AdRequest adRequest = new AdRequest.Builder ()
				.Build ();
			adView.LoadAd (adRequest);


			//Time
			imageButton1 = FindViewById<ImageButton> (Resource.Id.imageButton1);

			imageButton1.SetLayerType (LayerType.Software, null);
			// The "yyyyMMdd" format yields an eight-digit number of at most 99991231, which fits
			// in an int, so int.Parse cannot overflow, and every start on the same date gets the
			// same seed.
			DateTime thisDay = DateTime.Now;
			String date = thisDay.ToString("yyyyMMdd");
			int dateInt = int.Parse (date);

			Random dayRandom = new Random (dateInt);
			// The upper bound is exclusive, so the result is 1 to 6, and each value has its own
			// branch below.
			int pictureNumber = dayRandom.Next (1, 7);

			if (pictureNumber == 1) {
				imageButton1.SetImageResource (Resource.Drawable.a1);
			} else if (pictureNumber == 2) {
				imageButton1.SetImageResource (Resource.Drawable.a2);
			} else if (pictureNumber == 3) {
				imageButton1.SetImageResource (Resource.Drawable.a3);
			} else if (pictureNumber == 4) {
				imageButton1.SetImageResource (Resource.Drawable.a4);
			} else if (pictureNumber == 5) {
				imageButton1.SetImageResource (Resource.Drawable.a5);
			} else if (pictureNumber == 6) {
				imageButton1.SetImageResource (Resource.Drawable.a6);
			}
		

			imageButton1.Click += delegate {
				StartActivity (typeof(ShowActivity));

			};

			//記錄開啟次數，達到5次就評論
			ISharedPreferences settings = GetSharedPreferences ("theData", FileCreationMode.Private);
			int number = settings.GetInt ("theNumber", 0);
			// Language is the bare language code, so every Chinese region matches "zh". For
			// languages outside these four no dialog appears, yet the counter still moves past 5,
			// so those users never see it.
			if (number == 5 && Resources.Configuration.Locale.Language.Equals ("zh")) 
			{
				// Not cancelable, so the back key or a tap outside will not close it. The user
				// must pick a button, and either button dismisses the dialog.
				new AlertDialog.Builder (this)
					.SetTitle ("您好,願意協助我們嗎?")
					.SetMessage ("感謝您使用我們的產品 可以請您給我們真實的評論打打氣嗎?謝謝您!\n請放心 這個窗口除非您移除本app或者資料損失 否則只會出現這一次喔")
					.SetCancelable (false)
					.SetNegativeButton ("不願意", (e, args) => 
					{
						return;
					})
					.SetPositiveButton ("給予評論", (e, args) => 
					{
						// Opens the app's store page in whichever app handles this web link.
						Intent viewIntent = new Intent ("android.intent.action.VIEW");
						viewIntent.SetData(Android.Net.Uri.Parse ("https://play.google.com/store/apps/details?id=com.exampledev.dailyapp"));
						StartActivity(viewIntent);
					})
					.Show ();
			} 
			else if (number == 5 && Resources.Configuration.Locale.Language.Equals ("pt")) 
			{
				new AlertDialog.Builder (this)
					.SetTitle ("Olá, disposto a nos ajudar?")
					.SetMessage ("Obrigado por usar nossos produtos.Por favor, nos dê um comentário real, obrigado!Não se preocupe, esta janela só aparecerá uma vez.")
					.SetCancelable (false)
					.SetNegativeButton ("no", (e, args) => 
					{
						return;
					})
					.SetPositiveButton ("yes", (e, args) => 
					{
						Intent viewIntent = new Intent ("android.intent.action.VIEW");
						viewIntent.SetData(Android.Net.Uri.Parse ("https://play.google.com/store/apps/details?id=com.exampledev.dailyapp"));
						StartActivity(viewIntent);
					})
					.Show ();
			} 

			else if (number == 5 && Resources.Configuration.Locale.Language.Equals ("es")) 
			{
				new AlertDialog.Builder (this)
					.SetTitle ("¿Hola, dispuesto a ayudarnos?")
					.SetMessage ("Gracias por usar nuestros productos.Por favor, dé un comentario real, gracias!No se preocupe, esta ventana sólo aparecerá una vez.")
					.SetCancelable (false)
					.SetNegativeButton ("no", (e, args) => 
					{
						return;
					})
					.SetPositiveButton ("yes", (e, args) => 
					{
						Intent viewIntent = new Intent ("android.intent.action.VIEW");
						viewIntent.SetData(Android.Net.Uri.Parse ("https://play.google.com/store/apps/details?id=com.exampledev.dailyapp"));
						StartActivity(viewIntent);
					})
					.Show ();
			} 
			else if (number == 5 && Resources.Configuration.Locale.Language.Equals ("en")) 
			{
				new AlertDialog.Builder (this)
					.SetTitle ("Hello, willing to help us?")
					.SetMessage ("Thank you for using our products.Can you please give us a real comment? Thank you!Please be assured that this window will only appear this time.")
					.SetCancelable (false)
					.SetNegativeButton ("no", (e, args) => 
					{
						return;
					})
					.SetPositiveButton ("yes", (e, args) => 
					{
						Intent viewIntent = new Intent ("android.intent.action.VIEW");
						viewIntent.SetData(Android.Net.Uri.Parse ("https://play.google.com/store/apps/details?id=com.exampledev.dailyapp"));
						StartActivity(viewIntent);
					})
					.Show ();
			}
			// Show does not wait for the user, so the count is saved right away whatever gets
			// chosen. The first launch reads 0 and stores 1, so the dialog appears on the sixth
			// creation, and since the count only grows it never appears again.
			ISharedPreferencesEditor pEditor = settings.Edit ();
			pEditor.PutInt ("theNumber", number + 1);
			pEditor.Commit ();
		}
	}
}
