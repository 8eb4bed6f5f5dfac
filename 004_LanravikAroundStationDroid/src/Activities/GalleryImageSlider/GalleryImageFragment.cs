using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Koush;

namespace Lanravik.AroundStation.Droid.Activities.GalleryImageSlider
{
    /// <summary>
    /// One gallery image, loaded from its URL; a tap hands the URL to the callback.
    /// </summary>
    public class GalleryImageFragment : Fragment
    {
        private string imageUrl;
        private Action<string> onClick;

        /// <summary>
        /// The URL is passed into the constructor, so the framework cannot rebuild this fragment
        /// by itself, because that needs a parameterless constructor.
        /// </summary>
        public GalleryImageFragment(string imageUrl, Action<string> onClick)
        {
            this.imageUrl = imageUrl;
            this.onClick = onClick;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var galleryLayout = inflater.Inflate(Resource.Layout.GalleryImageFragment, container, false);

            var galleryImage = galleryLayout.FindViewById<ImageView>(Resource.Id.galleryImage);
            UrlImageViewHelper.SetUrlDrawable(galleryImage, imageUrl, Resource.Drawable.placeholder_details);
            galleryImage.Click += (sender, e) =>
            {
                if (onClick != null)
                    onClick(imageUrl);
            };

            return galleryLayout;
        }
    }
}
