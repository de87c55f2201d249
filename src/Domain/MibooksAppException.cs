using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Mibooks.Domain
{
    /// <summary>
    /// An application-level exception for this program; the four constructors follow the standard
    /// exception pattern.
    /// </summary>
    [Serializable()]
    public class MibooksAppException : System.ApplicationException
    {
        public MibooksAppException() : base() { }
        public MibooksAppException(string message) : base(message) { }
        public MibooksAppException(string message, System.Exception inner) : base(message, inner) { }

        // A constructor is needed for serialization when an  
        // exception propagates from a remoting server to the client.  
        protected MibooksAppException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
