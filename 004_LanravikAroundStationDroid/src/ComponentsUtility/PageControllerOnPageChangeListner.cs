/*
 * Keeps a row of page-indicator dots in step with a ViewPager. When a page is selected, its dot
 * gets the active image and the previously selected dot gets the inactive one. Scroll callbacks
 * are ignored.
 */
using System;

using Android.Support.V4.View;
using Android.Widget;
using Android.Graphics;
using Android.Content;

namespace Lanravik.AroundStation.Droid.ComponentsUtility
{
    public class PageControllerOnPageChangeListner : Java.Lang.Object, ViewPager.IOnPageChangeListener
    {
        private Context context;
        ImageView[] pageIndex;
        /// <summary>
        /// Index of the dot last marked active; it starts at 0, the pager's first page.
        /// </summary>
        int currentIndex;

        public PageControllerOnPageChangeListner(Context context, ImageView[] pageIndex)
        {
            this.context = context;
            this.pageIndex = pageIndex;
        }

        public void OnPageScrollStateChanged(int p0)
        {           
        }

        public void OnPageScrolled(int p0, float p1, int p2)
        {            
        }

        public void OnPageSelected(int position)
        {
            // Position indexes pageIndex directly, so the array needs one dot for each page.
            pageIndex[position].SetImageResource(Resource.Drawable.dot_active);
            pageIndex[currentIndex].SetImageResource(Resource.Drawable.dot_inactive);
            currentIndex = position;
        }
    }
}
