/*
 * Element categories numbered from 1 (News) to 5 (Service), plus the two SYMEDOR list kinds.
 */
namespace Lanravik.AroundStation.Services.Responses
{
    public enum ElementTypes
    {
        News = 1,
        Event,
        Store,
        Info,
        Service
    }

    public enum SymedorTypes 
    {
        Arrivals, 
        Departures
    }
}
