// Stand-in for Google Mobile Ads (Xamarin.GooglePlayServices.Ads), an ad service that is not
// rebuilt: it keeps what it is given and loads no ad.
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static string ApplicationCode { get; private set; }
        public static void Initialize(Context context, string applicationCode) => ApplicationCode = applicationCode;
    }

    public class AdView : View
    {
        public AdView(Context context) : base(context) { }

        public AdRequest Request { get; private set; }
        public void LoadAd(AdRequest adRequest) => Request = adRequest;
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }
}
