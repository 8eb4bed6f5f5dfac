// Stand-in for Google Play services' AdMob binding (Android.Gms.Ads.AdSize): a banner size.

namespace Android.Gms.Ads
{
    public class AdSize
    {
        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
