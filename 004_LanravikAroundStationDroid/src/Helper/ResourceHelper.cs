using System;
using System.Reflection;

namespace Lanravik.AroundStation.Droid.Helper
{
    /// <summary>
    /// Looks up resource ids by name.
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// The id of the drawable with the given name (a field of Resource.Drawable).
        /// </summary>
        public static int TranslateDrawableWithReflection(string drawableName)
        {
            FieldInfo field = typeof(Resource.Drawable).GetField(drawableName, BindingFlags.Public | BindingFlags.Static);
            if (field == null)
                throw new ArgumentException(string.Format("No drawable named {0}", drawableName), "drawableName");
            return (int)field.GetValue(null);
        }
    }
}
