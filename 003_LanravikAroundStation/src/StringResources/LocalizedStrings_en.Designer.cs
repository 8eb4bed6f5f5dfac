using System.Resources;

namespace Lanravik.AroundStation.StringResources
{
    /// <summary>
    /// The English string table, LocalizedStrings_en.resx.
    /// </summary>
    internal class LocalizedStrings_en
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("Lanravik.AroundStation.StringResources.LocalizedStrings_en", typeof(LocalizedStrings_en).Assembly);
                return resourceManager;
            }
        }
    }
}
