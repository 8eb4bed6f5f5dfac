/*
 * Binds promotions to recycled rows. Each row shows the promotion's name, its subtitle, an expiry
 * date with its label, an image loaded from a URL and a new-item badge. The list starts empty and
 * is replaced through the List property, which also refreshes the view.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Droid.Adapters
{
	public class PromotionListAdapter : BaseAdapter<Promotion> {
		private Activity context;
		private ObservableCollection<Promotion> list;
        private string expiryLabel;
		
		public PromotionListAdapter (Activity context, string expiryLabel) {
			this.context = context;
			list = new ObservableCollection<Promotion>();
            this.expiryLabel = expiryLabel;
		}
		
		public override long GetItemId (int position) {
			return position;
		}

		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
		public override Promotion this [int position] {
			get { return list [position]; }
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent) {
			var item = this [position];
			View view = convertView;

			// A recycled row is reused as it is, and every field below is written again, so
			// nothing from its previous promotion remains.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.PromotionRowLayout, null);
			}
			
			view.FindViewById<TextView>(Resource.Id.ExpiryLabel).Text = expiryLabel;
			view.FindViewById<TextView>(Resource.Id.PromoName).Text = item.Title;
            view.FindViewById<TextView>(Resource.Id.SubTitleTextView).Text = item.SubTitle;

            view.FindViewById<TextView>(Resource.Id.ExpiryDateText).Text = item.ExpirationDate.HasValue ? item.ExpirationDate.Value.ToString("dd/MM/yyyy") : " - ";

			var imgPromo = view.FindViewById<ImageView>(Resource.Id.PromoImage);
            // Resource.Drawable.Default is the placeholder passed to the URL image loader.
            Koush.UrlImageViewHelper.SetUrlDrawable(imgPromo, item.ImageUrl, Resource.Drawable.Default);

			var imgBadge = view.FindViewById<ImageView>(Resource.Id.PromoBadge);
			// Invisible rather than Gone, so rows keep the same layout whether or not the badge
			// shows.
			imgBadge.Visibility = item.IsNew ? ViewStates.Visible : ViewStates.Invisible;

			return view;
		}
		
		public ObservableCollection<Promotion> List {
			get{ return list; }
			// Only replacing the collection refreshes the list; the adapter attaches no handler to
			// the collection's CollectionChanged event.
			set {
				list = value;
				this.NotifyDataSetChanged ();
			}
		}
				
	}
}
