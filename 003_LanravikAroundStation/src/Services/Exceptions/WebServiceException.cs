using System;

namespace Lanravik.AroundStation.Services.Exceptions
{
    /// <summary>
    /// Error reported by the web service (or a timeout), with the service's error code.
    /// </summary>
    public class WebServiceException : Exception
    {
        public WebServiceException(int code, string message) : base(message)
        {
            this.Code = code;
        }

        public int Code { get; private set; }
    }
}
