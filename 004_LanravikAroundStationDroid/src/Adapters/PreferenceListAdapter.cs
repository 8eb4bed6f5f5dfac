/*
 * Shows SuggestionTag items as rows with a name and an icon loaded from a URL. A row whose Id is
 * in SuggestionTagSelected gets the selected background. Changes to the collection created in the
 * constructor trigger a refresh through list_CollectionChanged, and assigning List also refreshes.
 */
using System;
using System.Linq;
using Android.Widget;
using Android.App;
using System.Collections.ObjectModel;
using Lanravik.AroundStation.Model;
using System.Collections.Specialized;
using System.Collections.Generic;
using Android.Text;
using Koush;

namespace Lanravik.AroundStation.Droid.Adapters
{
    public class PreferenceListAdapter : BaseAdapter<SuggestionTag>
    {
		Activity context;
		ObservableCollection<SuggestionTag> list;

        public PreferenceListAdapter(Activity _context)
		{
			this.context = _context;
			this.list = new ObservableCollection<SuggestionTag>();
			this.list.CollectionChanged += list_CollectionChanged;
		}
		
		/// <summary>
		/// These are the ids of the selected tags; null or empty means no row is highlighted.
		/// </summary>
		public IList<int> SuggestionTagSelected { get; set; }
		
		public ObservableCollection<SuggestionTag> List {
			get { return list; }
			set { list = value; NotifyDataSetChanged(); }
		}
		
		void list_CollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			this.NotifyDataSetChanged();
		}
		
		public override SuggestionTag this[int position] {
			get {  return list[position]; }
		}
		
		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
		public override long GetItemId(int position)
		{
			return position;
		}
		
		public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			// A new row is inflated on every call and convertView is ignored, so the selected
			// background never carries over from another item's row. Passing parent with
			// attachToRoot false resolves the layout parameters against the list without attaching
			// the row.
			var row = context.LayoutInflater.Inflate(Resource.Layout.PreferenceItem, parent, false);
			SuggestionTag ediwtor = this[position];
			row.FindViewById<TextView>(Resource.Id.txtName).Text = ediwtor.Name;

			if(SuggestionTagSelected != null && SuggestionTagSelected.Count > 0 && SuggestionTagSelected.Contains(ediwtor.Id))
			{
				row.SetBackgroundResource(Resource.Drawable.selected_tag);
			}

			using(var rowicon = row.FindViewById<ImageView>(Resource.Id.imgIcon))
			{
                // FromHtml followed by ToString decodes HTML entities and drops tags, giving the
                // plain text that is loaded as the icon URL.
                string icon = Html.FromHtml(ediwtor.Icon).ToString();
                UrlImageViewHelper.SetUrlDrawable(rowicon, icon, Resource.Drawable.ImageErrorLoading);
			}

			return row;
		}
    }
}
