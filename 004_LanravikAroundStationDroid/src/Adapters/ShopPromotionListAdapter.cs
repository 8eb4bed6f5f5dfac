/*
 * Binds shop promotions, kept as a List of PromotionTableItem, to recycled rows of promotion text
 * and a URL-loaded image. The list is given at construction and can be replaced through List,
 * which refreshes the view. A null list shows no rows.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Views;
using Android.Widget;

using Lanravik.AroundStation.Droid.TableItems;

namespace Lanravik.AroundStation.Droid.Adapters
{
	public class ShopPromotionListAdapter : BaseAdapter<PromotionTableItem> {
		private Activity context;
		private List<PromotionTableItem> list;
		
		public ShopPromotionListAdapter (Activity context, List<PromotionTableItem> promotions) {
			this.context = context;
			list = promotions;
		}
		
		public override long GetItemId (int position) {
			return position;
		}

		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
		public override PromotionTableItem this [int position] {
			get { return list [position]; }
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent) {
			var item = this [position];
			View view = convertView;

			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.DowntownPromotionRowLayout, null);
			}
				
			// Both fields are written on every call, so a recycled row shows only this item's text
			// and image.
			view.FindViewById<TextView>(Resource.Id.PromotionText).Text = item.PromotionText;

			var imgPromotion = view.FindViewById<ImageView>(Resource.Id.PromotionImage);
			Koush.UrlImageViewHelper.SetUrlDrawable(imgPromotion, item.Image, Resource.Drawable.Default);

			return view;
		}
		
		/// <summary>
		/// The setter replaces the list and refreshes the view, while changes made inside the
		/// current list do not.
		/// </summary>
		public List<PromotionTableItem> List {
			get{ return list; }
			set {
				list = value;
				this.NotifyDataSetChanged ();
			}
		}
				
	}
}
