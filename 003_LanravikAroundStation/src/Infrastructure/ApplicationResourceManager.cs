/*
 * Looks up localized strings by key, choosing the English or Italian resource table from the
 * shared context's Language.
 */
using Lanravik.AroundStation.StringResources;

namespace Lanravik.AroundStation.Infrastructure
{
	public class ApplicationResourceManager : IApplicationResourceManager
    {
        private readonly IApplicationContext applicationContext;
        public ApplicationResourceManager(IApplicationContext applicationContext)
        {
            this.applicationContext = applicationContext;
        }
        public string GetString(string key)
        {
            // Language is read on every call, so a change applies at once; anything but exact "en"
            // uses Italian.
            if (this.applicationContext.Language == "en")
                return LocalizedStrings_en.ResourceManager.GetString(key);
            return LocalizedStrings_it.ResourceManager.GetString(key);
        }
    }
}
