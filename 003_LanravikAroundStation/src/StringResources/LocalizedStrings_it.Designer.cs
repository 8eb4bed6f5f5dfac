using System.Resources;

namespace Lanravik.AroundStation.StringResources
{
    /// <summary>
    /// The Italian string table, LocalizedStrings_it.resx.
    /// </summary>
    internal class LocalizedStrings_it
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("Lanravik.AroundStation.StringResources.LocalizedStrings_it", typeof(LocalizedStrings_it).Assembly);
                return resourceManager;
            }
        }
    }
}
