using System;

namespace SET
{
    /// <summary>
    /// Thrown by the file readers when the header does not match the expected format tag or an id
    /// is out of sequence.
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
