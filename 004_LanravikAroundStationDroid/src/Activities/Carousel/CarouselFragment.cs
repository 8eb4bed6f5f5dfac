using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Koush;
using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Droid.Activities.Carousel
{
    /// <summary>
    /// One carousel page: the station's icon and name, drawn at the scale it is given.
    /// </summary>
    public class CarouselFragment : Fragment
    {
        private Station station;
        private float scale;
        private LinearLayout root;

        /// <summary>
        /// The station is passed into the constructor, so the framework cannot rebuild this
        /// fragment by itself, because that needs a parameterless constructor.
        /// </summary>
        public CarouselFragment(Station station, float scale)
        {
            this.station = station;
            this.scale = scale;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var carouselLayout = inflater.Inflate(Resource.Layout.CarouselFragmentManager, container, false);

            root = carouselLayout.FindViewById<LinearLayout>(Resource.Id.root);
            carouselLayout.FindViewById<TextView>(Resource.Id.txtName).Text = station.Name;

            // The icon URL is run through Html.FromHtml to undo HTML entities such as "&amp;"
            // before it is loaded, as the station list does.
            string icon = Html.FromHtml(station.IconUrl).ToString();
            UrlImageViewHelper.SetUrlDrawable(carouselLayout.FindViewById<ImageView>(Resource.Id.imgStationIcon), icon, Resource.Drawable.ImageErrorLoading);

            SetScale(scale);

            return carouselLayout;
        }

        /// <summary>
        /// Kept for the view that is created later when the page has no view yet.
        /// </summary>
        public void SetScale(float scale)
        {
            this.scale = scale;
            if (root != null)
            {
                root.ScaleX = scale;
                root.ScaleY = scale;
            }
        }
    }
}
