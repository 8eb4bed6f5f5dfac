// Stand-in for the resource class of the Cheesebaron.SlidingUpPanel library (the Xamarin.Android
// sliding panel component). The app's Resource.Designer.cs copies its own ids into these fields at
// start-up (UpdateIdValues); nothing else of the library is used, so only these fields exist.

namespace Cheesebaron.SlidingUpPanel
{
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int collapsedHeight;
            public static int dragView;
            public static int fadeColor;
            public static int flingVelocity;
            public static int shadowHeight;
        }

        public partial class Drawable
        {
            public static int above_shadow;
        }

        public partial class Styleable
        {
            public static int[] SlidingUpPanelLayout;
            public static int SlidingUpPanelLayout_collapsedHeight;
            public static int SlidingUpPanelLayout_dragView;
            public static int SlidingUpPanelLayout_fadeColor;
            public static int SlidingUpPanelLayout_flingVelocity;
            public static int SlidingUpPanelLayout_shadowHeight;
        }
    }
}
