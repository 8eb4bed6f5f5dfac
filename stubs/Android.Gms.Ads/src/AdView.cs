// Stand-in for Google Play services' AdMob binding (Android.Gms.Ads.AdView).
// Ads are not rebuilt: the banner is a plain, blank view; loading an ad fetches nothing.

using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdView : View
    {
        public AdView(Context context) : base(context)
        {
        }

        public AdSize AdSize { get; set; }

        public string AdUnitId { get; set; }

        // No ad is fetched: the view stays blank.
        public void LoadAd(AdRequest request)
        {
        }
    }
}
