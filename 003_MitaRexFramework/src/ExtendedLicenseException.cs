/*
 * Defines an exception that carries a message plus either an API code string or an inner
 * exception; no constructor sets both.
 */
using System;

namespace MitaRex.Framework
{
    public class ExtendedLicenseException : Exception
    {
        /// <summary>
        /// Stays null unless the message-and-code constructor or the public setter assigns it.
        /// </summary>
        public string ApiCode { get; set; }

        public ExtendedLicenseException(string message) : base(message)
        {

        }

        public ExtendedLicenseException(string message, string code) : base(message)
        {
            this.ApiCode = code;
        }

        public ExtendedLicenseException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
