/*
 * A serializable MitaRexException that always carries the message "User abort".
 */
using System;

namespace MitaRex.Framework
{
    [Serializable]
    public class UserAbortException: MitaRexException
    {
        public UserAbortException() : base("User abort") { }
    }
}
