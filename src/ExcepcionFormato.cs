using System;

namespace SET
{
    /// <summary>
    /// Thrown by the configuration reader when the file header does not match the expected format
    /// tag.
    /// </summary>
    public class ExcepcionFormato : System.Exception
    {
        public ExcepcionFormato()
            : base()
        {
        }

        public ExcepcionFormato(string message)
            : base(message)
        {
        }

        public ExcepcionFormato(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
