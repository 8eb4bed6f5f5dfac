/*
 * Helps build AdMob banner views. ConstructStandardBanner makes an AdView with its size and ad
 * unit id, and the CustomBuild extension then loads a default ad request into it, so the two are
 * called in that order.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.Identifier;

namespace Lanravik.AroundStation.Droid.ComponentsUtility
{
    public static class AdMobWrapper
    {
        public static AdView ConstructStandardBanner(Context con, AdSize adsize, string UnitID)
        {
            var ad = new AdView(con);
            ad.AdSize = adsize; 
            ad.AdUnitId = UnitID;
            return ad;
        }

        public static AdView CustomBuild(this AdView ad)
        {
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);

            return ad;
        }
    }
}
