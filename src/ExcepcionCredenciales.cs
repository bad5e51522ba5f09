/*
 * Exception type with no members of its own; its three constructors forward nothing, a message, or
 * a message and inner exception to System.Exception.
 */
using System;

namespace SET
{
    public class ExcepcionCredenciales : System.Exception
    {
        public ExcepcionCredenciales()
            : base()
        {
        }

        public ExcepcionCredenciales(string message)
            : base(message)
        {
        }

        public ExcepcionCredenciales(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
