using Android.Views;
using Android.Widget;

namespace Lanravik.AroundStation.Droid.Helper
{
    /// <summary>
    /// Helpers for lists placed inside a scrolling page.
    /// </summary>
    public static class ListViewHelper
    {
        /// <summary>
        /// Makes the list as tall as all its rows, so it shows every row without scrolling itself.
        /// </summary>
        public static void SetListViewHeightBasedOnChildren(this ListView listView)
        {
            IListAdapter listAdapter = listView.Adapter;
            if (listAdapter == null)
                return;

            int totalHeight = 0;
            for (int i = 0; i < listAdapter.Count; i++)
            {
                View listItem = listAdapter.GetView(i, null, listView);
                listItem.Measure(0, 0);
                totalHeight += listItem.MeasuredHeight;
            }

            ViewGroup.LayoutParams layoutParams = listView.LayoutParameters;
            layoutParams.Height = totalHeight + (listView.DividerHeight * (listAdapter.Count - 1));
            listView.LayoutParameters = layoutParams;
            listView.RequestLayout();
        }
    }
}
