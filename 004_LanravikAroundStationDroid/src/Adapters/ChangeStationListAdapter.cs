/*
 * Feeds a ListView with station rows built from a list of StationTableItem that the caller
 * supplies and can swap later through the List property. GetView inflates the StationCell layout
 * only when no recycled row is passed in. It then fills in the name, loads the station icon from
 * its URL and shows the selection mark only for the selected item. Count treats a null list as
 * empty, and item ids are simply row positions.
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
using Koush;

namespace Lanravik.AroundStation.Droid.Adapters
{
    public class ChangeStationListAdapter : BaseAdapter<StationTableItem>
    {
        private Activity context = null;
        /// <summary>
        /// The caller's list is stored by reference, not copied; replacing it through List also
        /// refreshes the shown rows.
        /// </summary>
        private List<StationTableItem> list = null;

        public ChangeStationListAdapter(Activity context, List<StationTableItem> list)
            : base()
        {
            this.context = context;
            this.list = list;
        }

        public override StationTableItem this[int position]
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
                // A null list reports zero rows, so the ListView never asks GetView or the indexer
                // for a position.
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

            // A recycled row still holds whatever the previous item set, so every field below is
            // written on each call.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.StationCell, null);
            }

            var selectImageView = view.FindViewById<ImageView>(Resource.Id.selectStationImageView);
            view.FindViewById<TextView>(Resource.Id.nameStationTextView).Text = item.Name;

                // BulletIcon is the fallback drawable the loader is given for this icon slot.
                UrlImageViewHelper.SetUrlDrawable(view.FindViewById<ImageView>(Resource.Id.iconStationImageView),
                    item.IcnStationUrl, Resource.Drawable.BulletIcon);

            selectImageView.SetImageResource(item.IcnNameSelect);

            // Visibility is set in both branches because a recycled row may have belonged to a
            // selected item.
            if (!item.IsSelected)
            {
                selectImageView.Visibility = ViewStates.Invisible;
            }
            else
            {
                selectImageView.Visibility = ViewStates.Visible;
            }
            return view;
        }

        public List<StationTableItem> List
        {
            set
            {
                list = value;
                // Makes the ListView read Count again and rebuild its rows for the new list.
                this.NotifyDataSetChanged();
            }
            get
            {
                return list;
            }
        }
    }
}
