namespace SET
{
    /// <summary>
    /// Atributo de una clase
    /// </summary>
    public class Atributo : ElementoModelo
    {
        //Campos específicos del atributo
        private int iVisibilidad;
        private int iTipo;

        /// <summary>
        /// Crea un nuevo atributo
        /// </summary>
        /// <param name="ID">Identificador del atributo</param>
        /// <param name="Nombre">Nombre del atributo</param>
        /// <param name="Visibilidad">Visibilidad del atributo</param>
        /// <param name="Tipo">Tipo del atributo</param>
        public Atributo(int ID,string Nombre, int Visibilidad, int Tipo)
        {
            // The ID is the slot index inside the owning class and is rewritten by Clase when
            // attributes are removed.
            iID=ID;
            sNombre = Nombre;
            // Visibility and type are stored as plain integer codes with no range check.
            iVisibilidad = Visibilidad;
            iTipo = Tipo;
            sDescripcion = "";
        }

        /// <summary>
        /// Retorna la visibilidad del atributo
        /// </summary>
        /// <returns>Identificador de la visibilidad</returns>
        public int getVisibilidad() { return iVisibilidad; }

        /// <summary>
        /// Retorna el tipo del atributo
        /// </summary>
        /// <returns>Identificador del tipo</returns>
        public int getTipo() { return iTipo; }

        /// <summary>
        /// Cambia la visibilidad del atributo
        /// </summary>
        /// <param name="Visibilidad">Identificador de la nueva visibilidad</param>
        public void setVisibilidad(int Visibilidad) { iVisibilidad = Visibilidad; }

        /// <summary>
        /// Cambia el tipo del atributo
        /// </summary>
        /// <param name="Tipo">Identificador del nuevo tipo</param>
        public void setTipo(int Tipo) { iTipo = Tipo; }
    }
}
