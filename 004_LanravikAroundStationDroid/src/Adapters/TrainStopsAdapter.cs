/*
 * Shows a train's stops as a vertical timeline. Each row from the TrainStopCell layout gets the
 * stop's time and name, plus two connector images above and below the stop marker. Which
 * connectors are visible depends on the row's place in the list, so the line is open at the first
 * and last stop. The list is stored by reference at construction, Count treats null as empty, and
 * ids are row positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Graphics;
using Lanravik.AroundStation.Model;

using Lanravik.AroundStation.Droid.TableItems;

namespace Lanravik.AroundStation.Droid.Adapters
{
    public class TrainStopsAdapter : BaseAdapter<TrainStop>
    {
        private Activity context = null;
        private List<TrainStop> list = null;

        public TrainStopsAdapter(Activity context, List<TrainStop> list)
            : base()
        {
            this.context = context;
            this.list = list;
        }

        public override TrainStop this[int position]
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
            // The id is just the position, so it identifies a row only until the list changes.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = this[position];
            var view = convertView;

            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.TrainStopCell, null);
            }
            
            // A recycled row is fully rewritten here, including both connector states below.
            view.FindViewById<TextView>(Resource.Id.timeEnd).Text = item.Time;
            view.FindViewById<TextView>(Resource.Id.stopName).Text = item.Name;

            // This case is checked first because a single stop is both first and last, and it must
            // hide both lines. If it came later, position 0 would take the next branch and show
            // the bottom line. For Count 3, row 0 hides the top line, row 1 shows both lines and
            // row 2 hides the bottom line.
            if (position == 0 && position == Count-1)
            {
                view.FindViewById<ImageView>(Resource.Id.lineTop).Visibility = ViewStates.Invisible;
                view.FindViewById<ImageView>(Resource.Id.lineBottom).Visibility = ViewStates.Invisible;
            }
            else if (position == 0)
            {
                view.FindViewById<ImageView>(Resource.Id.lineTop).Visibility = ViewStates.Invisible;
                view.FindViewById<ImageView>(Resource.Id.lineBottom).Visibility = ViewStates.Visible;
            }
            else if (position == Count-1)
            {
                view.FindViewById<ImageView>(Resource.Id.lineTop).Visibility = ViewStates.Visible;
                view.FindViewById<ImageView>(Resource.Id.lineBottom).Visibility = ViewStates.Invisible;
            }
            else
            {
                view.FindViewById<ImageView>(Resource.Id.lineTop).Visibility = ViewStates.Visible;
                view.FindViewById<ImageView>(Resource.Id.lineBottom).Visibility = ViewStates.Visible;
            }
            return view;
        }
    }
}
