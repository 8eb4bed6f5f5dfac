using System;
using System.Collections.Generic;
using Android.Support.V4.App;

namespace Lanravik.AroundStation.Droid.Activities.GalleryImageSlider
{
    /// <summary>
    /// One page per image URL of a detail screen's gallery; a tap on an image calls back with its
    /// URL.
    /// </summary>
    public class GalleryImageSliderPagerAdapter : FragmentStatePagerAdapter
    {
        private List<string> imageUrls;
        private Action<string> onClick;

        public GalleryImageSliderPagerAdapter(FragmentManager fm, List<string> imageUrls, Action<string> onClick) : base(fm)
        {
            this.imageUrls = imageUrls;
            this.onClick = onClick;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            return new GalleryImageFragment(imageUrls[position], onClick);
        }

        public override int Count
        {
            get { return imageUrls.Count; }
        }
    }
}
