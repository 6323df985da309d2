/*
 * Exception derived from ArithmeticException with only the standard constructors: none, message,
 * message with inner exception, and the protected serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Facepunch.Geometry
{
    [Serializable]
    public class ZeroLengthException : ArithmeticException
    {
        public ZeroLengthException() { }
        public ZeroLengthException(string message) : base(message) { }
        public ZeroLengthException(string message, Exception inner) : base(message, inner) { }
        protected ZeroLengthException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
