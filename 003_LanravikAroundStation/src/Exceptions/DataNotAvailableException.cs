/*
 * Exception type that only passes a caller's message to the base Exception.
 */
using System;

namespace Lanravik.AroundStation.Exceptions
{
	public class DataNotAvailableException : Exception
    {
        public DataNotAvailableException(string message) : base(message) { }
    }
}
