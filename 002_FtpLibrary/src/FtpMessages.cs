/*
 * Factory that builds an ArgumentOutOfRangeException from the parameter name, the offending value
 * and a message, and returns it without throwing.
 */
using System;

namespace FtpLibrary
{
    internal static class FtpMessages
    {
        internal static ArgumentOutOfRangeException CreateArgumentOutOfRangeException(string paramName, object actualValue, string message)
        {
            return new ArgumentOutOfRangeException(paramName, actualValue, message);
        }
    }
}
