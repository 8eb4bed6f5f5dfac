/*
 * Single hook an implementation uses to record each app launch.
 */
namespace Lanravik.AroundStation.Infrastructure
{
    public interface IAppsTracker
    {
        void TrackAppLaunch();
    }
}
