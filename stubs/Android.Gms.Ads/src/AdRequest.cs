// Stand-in for Google Play services' AdMob binding (Android.Gms.Ads.AdRequest and its Builder):
// a plain request with no targeting.

namespace Android.Gms.Ads
{
    public class AdRequest
    {
        AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
