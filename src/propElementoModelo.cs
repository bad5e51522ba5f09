using System.Drawing.Design;

namespace SET
{
    /// <summary>
    /// Clase abstracta que proporciona la información básica común a todos los elementos del
    /// modelo del dominio con los que el usuario va a interactuar (paquetes, clases y relaciones).
    /// </summary>
    public abstract class propElementoModelo
    {
        /// <summary>
        /// Valor entero asociado a cada identificador
        /// </summary>
        protected int iID;
        /// <summary>
        /// Cadena de texto que hace de nombre identificativo para el elemento correspondiente
        /// </summary>
        protected string sNombre;
        /// <summary>
        /// Cadena de texto que contiene la descripción textual
        /// asociada al elemento correspondiente
        /// </summary>
        protected string sDescripcion;
    }
}
