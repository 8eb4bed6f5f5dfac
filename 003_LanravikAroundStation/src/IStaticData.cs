/*
 * Contract for types that load their fixed reference data on request.
 */
namespace Lanravik.AroundStation
{
    public interface IStaticData
    {
        void LoadStaticData();
    }
}
