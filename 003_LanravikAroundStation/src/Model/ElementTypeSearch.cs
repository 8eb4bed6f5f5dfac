namespace Lanravik.AroundStation.Model
{
    /// <summary>
    /// Search result categories; the SYMEDOR values mark train entries instead of station content.
    /// </summary>
    public enum ElementTypeSearch
    {
		STORE,
		SERVICE,
		PROMOTION,
		NEWS,
        RFIDEPARTURE,
        RFIARRIVAL
    }
}
