/*
 * Distinguishes departure listings from arrival listings for trains.
 */
namespace Lanravik.AroundStation.Infrastructure
{
    public enum TrainType
    {
        DEPARTURE,
        ARRIVAL
    }
}
