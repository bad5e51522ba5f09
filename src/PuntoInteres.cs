/*
 * Keeps an ordered list of class ids for one point of interest in a fixed 200-slot array plus a
 * count; only the first iNumClases slots are meaningful, and entries are addressed by position,
 * not by id.
 */
namespace SET
{
    public class PuntoInteres : ElementoModelo
    {
        private int[] iClaseID;
        private int iNumClases;

        public PuntoInteres(int ID, string Nombre, string Descripcion)
        {
            iID = ID;
            sNombre = Nombre;
            sDescripcion = Descripcion;
            iClaseID = new int[200];
            iNumClases = 0;
        }

        public void AddClase(int ID)
        {
            // At 200 entries, further ids are dropped without notice.
            if (iNumClases == 200) return;
            iClaseID[iNumClases] = ID;
            iNumClases++;
        }

        public void QuitarClase(int Orden)
        {
            if (iNumClases == 0) return;
            // Shifts later entries left: ids 4, 7, 9 with QuitarClase(1) leave 4, 9 and a count of
            // 2.
            iNumClases--;
            for (int i = Orden; i < iNumClases; i++)
            {
                iClaseID[i] = iClaseID[i + 1];
            }
        }

        public void DecrementarIDClase(int Orden)
        {
            if (Orden < 0 || Orden >= iNumClases) return;
            // Lowers the id at a valid position by one, never below 0.
            if (iClaseID[Orden] > 0) iClaseID[Orden]--;
        }

        public void setIDClase(int Orden, int ID)
        {
            iClaseID[Orden] = ID;
        }

        public void Reset()
        {
            iNumClases = 0;
        }

        // Métodos de acceso

        public int getNumClases() { return iNumClases; }
        public int getIDClase(int Orden)
        {
            if (Orden < 0 || Orden >= iNumClases) return -1;
            return iClaseID[Orden];
        }


    }
}
