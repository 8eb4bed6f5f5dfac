/*
 * Binds a list of News items to Android list rows, reusing a recycled row view when one is passed
 * in. The caller fills or replaces List, and replacing it calls NotifyDataSetChanged. Edits made
 * inside the collection are not observed here.
 */
using System;
using System.Linq;
using Android.Widget;
using Android.App;
using Android.Views;
using System.Collections.ObjectModel;
using Lanravik.AroundStation.Model;
using Koush;

namespace Lanravik.AroundStation.Droid.Adapters
{
	public class NewsListAdapter : BaseAdapter<News>
	{
		Activity context;
		ObservableCollection<News> list;
		/// <summary>
		/// This text is shown unchanged in every row's txtDate field, whatever the item.
		/// </summary>
		string dataLabel;

		public NewsListAdapter(Activity context, string dataLabel)
		{
			this.context = context;
			this.list = new ObservableCollection<News>();
			this.dataLabel = dataLabel;
		}

		/// <summary>
		/// Row ids are positions, so an item's id changes when items are inserted or removed before
		/// it.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}
		
		public override News this[int position] {
			get {  return list[position]; }
		}
		
		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
		public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			News item = this[position];

			View view = convertView;
			// A recycled view still holds the previous item's text and image, so every field below
			// is set again on each call.
			if (view == null) view = context.LayoutInflater.Inflate(Resource.Layout.News, null);
			view.FindViewById<TextView>(Resource.Id.txtDate).Text = dataLabel;
			view.FindViewById<TextView>(Resource.Id.lblTitle).Text = item.Title;
			view.FindViewById<TextView>(Resource.Id.lblSubTitle).Text = item.SubTitle;
			view.FindViewById<TextView>(Resource.Id.lblDate).Text = item.Date.ToString("dd/MM/yyyy");
            // ImageUrl is used when it is non-empty; otherwise CoverImage is loaded, with the wide
            // error drawable shown if loading fails.
            UrlImageViewHelper.SetUrlDrawable(view.FindViewById<ImageView>(Resource.Id.imgThumb), string.IsNullOrEmpty(item.ImageUrl) ? item.CoverImage : item.ImageUrl, Resource.Drawable.ImageErrorLoadingWide);

			return view;
		}

		public ObservableCollection<News> List {
			get { return list; }
			set { list = value; NotifyDataSetChanged(); }
		}
	}
}
