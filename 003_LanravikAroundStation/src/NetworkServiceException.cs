/*
 * Message-only exception type that adds nothing beyond the base Exception.
 */
using System;

namespace Lanravik.AroundStation
{
    public class NetworkServiceException : Exception
    {
        public NetworkServiceException(string message)
            : base(message)
        {
        }
    }
}
