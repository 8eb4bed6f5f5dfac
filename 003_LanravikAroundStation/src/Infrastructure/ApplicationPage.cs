namespace Lanravik.AroundStation.Infrastructure
{
    /// <summary>
    /// Pages navigated to by name: each member's name is the page key (see ViewModelLocator's keys).
    /// </summary>
    public enum ApplicationPage
    {
        HomePage,
        Loading,
        News,
        NewsDetail,
        Promotion,
        PromotionDetail,
        ServiceDetail,
        Shopping,
        StoreDetail,
        SYMEDOR
    }
}
