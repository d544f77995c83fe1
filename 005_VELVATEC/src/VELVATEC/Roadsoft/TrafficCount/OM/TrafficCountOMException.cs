/*
 * An Exception that carries a message and, optionally, the exception that caused it.
 */
using System;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    public class TrafficCountOMException : Exception
    {
        public TrafficCountOMException(string message) : base(message) { }
        public TrafficCountOMException(string message, Exception innerException) : base(message, innerException) { }
    }
}
