/*
 * Binds SettingTableItem entries to rows of the UserSettingCell layout for the user settings list,
 * in the same way as the user menu adapter. Each row gets optional per-item background and text
 * colors, the item name, and two icons taken from the item when it has a name. The cell is looked
 * up with the user-menu view ids, so the layout must contain those ids. Count treats a null list
 * as empty, and ids are positions.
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

namespace Lanravik.AroundStation.Droid.Adapters
{
    public class UserSettingsListAdapter : BaseAdapter<SettingTableItem>
    {
        private Activity context = null;
        private List<SettingTableItem> list = null;

        public UserSettingsListAdapter(Activity context, List<SettingTableItem> list)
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

            // The layout is inflated only when the ListView has no recycled row to hand back;
            // otherwise the old row is rewritten below.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.UserSettingCell, null);
            }

            //background color
            if (!string.IsNullOrEmpty(item.BackgroundColor))
            {
                // Only a non-empty color string is parsed, since Color.ParseColor throws on text
                // it can't read.
                view.SetBackgroundColor(Color.ParseColor(item.BackgroundColor));
            }

            //text color
            var txtView = view.FindViewById<TextView>(Resource.Id.nameUserMenuTextView);
            if (!string.IsNullOrEmpty(item.TextColor))
            {
                txtView.SetTextColor(Color.ParseColor(item.TextColor));
            }

            txtView.Text = item.Name;
            // A null or empty name passes int.MinValue as the resource id to both image views
            // instead of the item's icons.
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
    }
}
