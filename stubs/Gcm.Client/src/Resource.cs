// Stand-in for the resource class of the Gcm.Client component (Gcm.Client.Resource). The app's
// Resource.Designer.cs copies its own id into this field at start-up (UpdateIdValues).

namespace Gcm.Client
{
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name;
        }
    }
}
