using System;

namespace SET
{
    /// <summary>
    /// Clase o paquete perteneciente al modelo
    /// </summary>
    public class Clase : ElementoModelo
    {
        //Campos específicos de la clase
        private int iPaquete;
        private int iNumAtributos;
        private Atributo[] aAtributos;
        private bool bAbstracta;
        private byte bEspecializacion;
        private int iIDAsociacion;
        
        /// <summary>
        /// Dibujado de la clase
        /// </summary>
        private Dibujado dDibujado;

        /// <summary>
        /// Crea una nueva clase
        /// </summary>
        /// <param name="ID">Identificador del paquete o clase</param>
        /// <param name="Nombre">Nombre de la clase</param>
        /// <param name="Paquete">Identificador del paquete al que pertenece</param>
        public Clase(int ID, string Nombre, int Paquete)
        {
            iID = ID;
            sNombre = Nombre;
            iNumAtributos = 0;
            iPaquete = Paquete;

            sDescripcion = "";
            // Fixed capacity of 200 attributes; AtributoNuevo refuses to add beyond this rather
            // than growing the array.
            aAtributos = new Atributo[200];
            bAbstracta = false;
            bEspecializacion = 0;
            // -1 marks a class that is not an association class.
            iIDAsociacion = -1;

            dDibujado = new Dibujado();
        }

        //Vector de atributos
        public Atributo[] Atributos { get { return aAtributos; } }  //Propiedad para acceder al vector de atributos
        

        /// <summary>
        /// Comprueba si existe un atributo
        /// </summary>
        /// <param name="Nombre">Nombre del atributo buscado</param>
        /// <returns>Existencia del atributo en la clase</returns>
        public bool ExisteAtributo(string Nombre)
        {
            // Only the first iNumAtributos slots are live; later slots may hold stale references
            // left by AtributoEliminar.
            for (int a = 0; a < iNumAtributos; a++)
            {
                // Comparison is case-insensitive, so "Edad" and "edad" count as the same
                // attribute; a null Nombre throws here.
                if (aAtributos[a].getNombre().ToLower() == Nombre.ToLower())
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Añade un nuevo atributo a la clase
        /// </summary>
        /// <param name="Nombre">Nombre del nuevo atributo</param>
        /// <param name="Visibilidad">Visibilidad del nuevo atributo</param>
        /// <param name="Tipo">Tipo del nuevo atributo</param>
        /// <returns>Identificador del nuevo atributo, -1 en caso de error</returns>
        public int AtributoNuevo(string Nombre, int Visibilidad, int Tipo)
        {
            // At 200 attributes the array is full; returning -1 lets the caller detect the refusal
            // without an exception.
            if (iNumAtributos == 200)       //El número máximo de atributos ha sido alcanzado
            {
                return -1;                              //Retorna un identificador no válido
            }

            // The attribute's ID equals its slot index, which AtributoEliminar keeps true by
            // renumbering after each removal.
            aAtributos[iNumAtributos] = new Atributo(iNumAtributos, Nombre, Visibilidad, Tipo);
            iNumAtributos++;
            return iNumAtributos - 1;
        }

        /// <summary>
        /// Cambia el nombre de un atributo de la clase
        /// </summary>
        /// <param name="ID">Identificador del atributo</param>
        /// <param name="NuevoNombre">Nuevo nombre del atributo</param>
        public void AtributoCambiarNombre(int ID,string NuevoNombre)
        {
            // Out-of-range IDs are ignored silently, with no error reported to the caller.
            if (ID >= iNumAtributos || ID < 0)    //El identificador no existe
            {
                return;
            }
            // A rename to a name already in use, even by the same attribute with different case,
            // is silently skipped.
            if (!ExisteAtributo(NuevoNombre))     //No existe ningún atributo con el nuevo nombre
            {
                aAtributos[ID].setNombre(NuevoNombre);
            }
        }

        /// <summary>
        /// Elimina el atributo con identificador ID
        /// </summary>
        /// <param name="ID">Identificador del atributo a eliminar</param>
        public void AtributoEliminar(int ID)
        {
            if (iNumAtributos < 1 || ID < 0 ||                     // La clase no tiene atributos o el identificador no es válido
                ID >= iNumAtributos)                               // El identificador es mayor que el número de atributos
            {                                                       
                return;                           
            }
            // Decrementing first makes the loop bound the new count, so a[a + 1] never reads past
            // the last live slot.
            iNumAtributos--;

            // Shifts later attributes down one place; removing ID 1 of 4 moves slots 2,3 to 1,2
            // and renumbers them to match.
            for (int a = ID; a < iNumAtributos; a++)          //Elimina el atributo actualizando los demás posteriores
            {
                this.aAtributos[a]=this.aAtributos[a + 1];     //Mueve el atributo a la posición anterior
                this.aAtributos[a].setID(a); //Cambia el identificador del atributo desplazado
            }
        }
                


        /// <summary>
        /// Retorna el identificador del paquete de la clase
        /// </summary>
        /// <returns>Identificador del paquete que la contiene</returns>
        public int getPaquete() { return iPaquete; }

        /// <summary>
        /// Retorna el número de atributos de la clase
        /// </summary>
        /// <returns>Número de atributos existentes</returns>
        public int getNumAtributos() { return iNumAtributos; }

        public bool getAbstracta() { return bAbstracta; }

        public byte getEspecializacion() { return bEspecializacion; }

        /// <summary>
        /// Retorna el identificador de la clase de asociación, -1 en caso de no ser una clase de asociación
        /// </summary>
        /// <returns>Identificador de la clase de asociación</returns>
        public int getAsociacion() { return iIDAsociacion; }

        /// <summary>
        /// Cambia el paquete al que pertenece la clase
        /// </summary>
        /// <param name="Paquete">Identificador del paquete</param>
        public void setPaquete(int Paquete)
        {
            // Negative package IDs are ignored, leaving the current package unchanged.
            if (Paquete >= 0)
            {
                iPaquete = Paquete;
            }   
        }

        public void setAbstracta(bool Abstracta) { bAbstracta = Abstracta; }

        public void setEspecializacion(byte Especializacion) { bEspecializacion = Especializacion; }

        /// <summary>
        /// Cambia el identificador de la clase de asociación
        /// </summary>
        /// <param name="IDRelacion">Identificador de la clase de asociación, -1 si no es una clase de asociación</param>
        public void setAsociacion(int IDRelacion)
        {
            // -1 resets the class to "no association"; other negative values are ignored.
            if (IDRelacion >= -1)
            {
                iIDAsociacion = IDRelacion;
            }
        }

        /// <summary>
        /// Propiedad para acceder al dibujado
        /// </summary>
        public Dibujado Apariencia { get { return dDibujado; } }

    }
}
