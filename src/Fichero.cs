namespace SET
{
    /// <summary>
    /// Base for files that load and save program data, reporting errors through the console
    /// delegate.
    /// </summary>
    abstract class Fichero
    {
        /// <summary>
        /// Método delegado para escribir en consola
        /// </summary>
        public dlgtEscribirConsola EscribirConsola = null;

        /// <summary>
        /// Both operations return false on failure instead of throwing.
        /// </summary>
        public abstract bool Abrir();
        public abstract bool Guardar();
    }
}
