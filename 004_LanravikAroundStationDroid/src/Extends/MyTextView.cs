using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Lanravik.AroundStation.Droid.Extends
{
    /// <summary>
    /// A TextView in the app's font (assets avenir-next-regular.ttf), for use in layouts.
    /// </summary>
    public class MyTextView : TextView
    {
        public MyTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetTypeface(Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "avenir-next-regular.ttf"), TypefaceStyle.Normal);
        }

        public MyTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
