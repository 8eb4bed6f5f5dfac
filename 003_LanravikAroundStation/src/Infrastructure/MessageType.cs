/*
 * Severity categories for shown messages: info, error or alert.
 */
namespace Lanravik.AroundStation.Infrastructure
{
    public enum MessageType
    {
        Info,
        Error,
        Alert
    }
}
