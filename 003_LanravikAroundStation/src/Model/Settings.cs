/*
 * Persisted settings row holding only the first-access flag.
 */
namespace Lanravik.AroundStation.Model
{
	public class Settings
	{
        public Settings()
        {
        }
        public bool IsFirstAccess { get; set; }

    }
}
