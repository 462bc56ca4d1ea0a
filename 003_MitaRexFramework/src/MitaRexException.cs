using System;

namespace MitaRex.Framework
{
    /// <summary>
    /// The base of the framework's own exceptions.
    /// </summary>
    [Serializable]
    public class MitaRexException : Exception
    {
        public MitaRexException(string message) : base(message)
        {
        }
    }
}
