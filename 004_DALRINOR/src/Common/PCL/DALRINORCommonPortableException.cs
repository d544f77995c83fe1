/*
 * Exception type of the common library, carrying a message and optionally an inner exception.
 */
using System;

namespace DALRINOR.Common.PCL
{
    public class DALRINORCommonPortableException : Exception
    {
        public DALRINORCommonPortableException(string message) : base(message) { }

        public DALRINORCommonPortableException(string message, Exception innerException) : base(message, innerException) { }
    }
}
