using System;

namespace Com.Prirevia.Ips.Gcag.Exceptions
{
    /// <summary>
    /// Raised by the validators and the message formatter when an unexpected error stops the
    /// check of an authorization request. The message carries the class, method and cause.
    /// </summary>
    [Serializable]
    public class AuthAPIException : Exception
    {
        public AuthAPIException(string message) : base(message)
        {
        }
    }
}
