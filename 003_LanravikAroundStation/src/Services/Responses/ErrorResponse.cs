namespace Lanravik.AroundStation.Services.Responses
{
    /// <summary>
    /// The "error" node of a reply envelope.
    /// </summary>
    public class ErrorResponse
    {
        public int Code { get; set; }

        public string Message { get; set; }
    }
}
