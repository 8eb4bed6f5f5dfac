/*
 * Resolves a text resource from a string key for the application.
 */
namespace Lanravik.AroundStation.Infrastructure
{
    public interface IApplicationResourceManager
    {
        string GetString(string key);
    }
}
