namespace Lanravik.AroundStation.Infrastructure
{
    /// <summary>
    /// Language code sent to the train service; the member name is the code on the wire.
    /// </summary>
    public enum AppLanguage
    {
        it,
        en
    }
}
