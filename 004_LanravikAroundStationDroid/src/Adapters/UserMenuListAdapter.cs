/*
 * Binds SettingTableItem entries to rows of the UserMenuCell layout for the user menu list. Each
 * row can carry its own background and text colors, given as color strings. Its two icons are
 * taken from the item only when the item has a name. RefreshMainImage lets the caller redraw the
 * icon of one row already on screen without rebuilding the whole list. Count treats a null list as
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Widget;
using Android.Views;

using Android.Graphics.Drawables;
using Android.Graphics;
using Lanravik.AroundStation.Droid.TableItems;

using Android.Support.V4.View;


namespace Lanravik.AroundStation.Droid.Adapters
{
    public class UserMenuListAdapter : BaseAdapter<SettingTableItem>
    {
        
        private Activity context = null;
        private List<SettingTableItem> list = null;

        public UserMenuListAdapter(Activity context, List<SettingTableItem> list)
            : base()
        {
            this.context = context;
            this.list = list;
        }

        public override SettingTableItem this[int position]
        {
            get
            {
                return list[position];
            }
        }

        public override int Count
        {
            get
            {
                return (list == null) ? 0 : list.Count();
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = this[position];
            var view = convertView;

            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.UserMenuCell, null);
            }

            //background color
            if (!string.IsNullOrEmpty(item.BackgroundColor))
            {
                // Color.ParseColor accepts strings such as "#RRGGBB" and throws on text it can't
                // parse; a null or empty color string skips this call.
                view.SetBackgroundColor(Color.ParseColor(item.BackgroundColor));
            }

            //text color
            var txtView = view.FindViewById<TextView>(Resource.Id.nameUserMenuTextView);
            if (!string.IsNullOrEmpty(item.TextColor))
            {
                // The text color follows the same rule: only a non-empty value is parsed and
                // applied.
                txtView.SetTextColor(Color.ParseColor(item.TextColor));
            }

            txtView.Text = item.Name;
            
            // Icons follow the name. A named item shows its setting and select icons, while an
            // item with a null or empty name passes int.MinValue as the resource id to both image
            // views.
            if (!string.IsNullOrEmpty(item.Name))
            {
                view.FindViewById<ImageView>(Resource.Id.iconUserMenuImageView).SetImageResource(item.IcnNameSetting);
                view.FindViewById<ImageView>(Resource.Id.selectUserMenuImageView).SetImageResource(item.IcnNameSelect);
            }
            else
            {
                view.FindViewById<ImageView>(Resource.Id.iconUserMenuImageView).SetImageResource(int.MinValue);
                view.FindViewById<ImageView>(Resource.Id.selectUserMenuImageView).SetImageResource(int.MinValue);
            }

            return view;
        }

        /// <summary>
        /// Puts the icon of the item at the given position on the row the list shows for that
        /// position. It does nothing when no such row is shown.
        /// </summary>
        public void RefreshMainImage(int position, ListView parent)
        {
            var item = this[position];
			// GetChildAt counts only the rows on screen, so the adapter position is shifted by the
			// first visible one. For example, position 7 with FirstVisiblePosition 5 reads child
			// 2. For a row off screen the index falls outside the children, and the call yields
			// null.
			var view = parent.GetChildAt(position - parent.FirstVisiblePosition);

			var getItem = parent.GetItemAtPosition(0);
			var row = parent.FindViewById<ImageView>(Resource.Id.iconUserMenuImageView);

            if(view != null)
            {
                view.FindViewById<ImageView>(Resource.Id.iconUserMenuImageView).SetImageResource(item.IcnNameSetting);
            }
        }
    }
}
