// Stand-in for the resource class of MVVM Light's Android platform part
// (GalaSoft.MvvmLight.Resource). The app's Resource.Designer.cs copies its own ids into these
// fields at start-up (UpdateIdValues).

namespace GalaSoft.MvvmLight
{
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}
