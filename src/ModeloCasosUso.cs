using System;

namespace SET
{
    // Modelo de Casos de Uso. Contiene Actores, Casos de Uso y Relaciones
    public class ModeloCasosUso : Modelo
    {
        /// <summary>
        /// Only the first iNumActores slots hold actors, and each actor's ID always equals its
        /// index here, because relations store actors by this index.
        /// </summary>
        private Actor[] aActores;					// Array de Actores
        private CasoUso[] cuCasosUso;				// Array de Casos de Uso
        /// <summary>
        /// Relations refer to actors and use cases by type plus index, so any removal or swap must
        /// renumber these entries to match.
        /// </summary>
        private RelacionCasoUso[] rRelaciones;		// Array de Relaciones de Caso de Uso

        private int iNumActores;					// Número de Actores
        private int iNumCasosUso;					// Número de Casos de Uso

        /// <summary>
        /// All three arrays are fixed at CTE.MAX slots; when a table is full, its add method
        /// returns -1 instead of growing it.
        /// </summary>
        public ModeloCasosUso()
        {
            aActores = new Actor[CTE.MAX];
            cuCasosUso = new CasoUso[CTE.MAX];
            rRelaciones = new RelacionCasoUso[CTE.MAX];

            iNumActores = 0;
            iNumCasosUso = 0;
            // iNumRelaciones and iNumPaquetes are not declared here; they come from the Modelo
            // base.
            iNumRelaciones = 0;
        }

        /// <summary>
        /// This returns the whole fixed-size array, so slots at or past getNumActores() are stale
        /// or null.
        /// </summary>
        public Actor[] Actores
        {
            get { return (aActores); }
        }

        public CasoUso[] CasosUso
        {
            get { return (cuCasosUso); }
        }

        public RelacionCasoUso[] Relaciones
        {
            get { return (rRelaciones); }
        }

        /// Setters / Getters /////////////////////////////////////////////////////////////////////////  

        // Establece la descripción de un Actor
        public void setActorDescripcion(string NombreActor, string Descripcion)
        {
            // Names match without regard to case, and every actor sharing the name gets the
            // description, since several actors may have the same name in different subsystems.
            for (int i = 0; i < iNumActores; i++)
            {
                if (aActores[i].getNombre().ToLower() == NombreActor.ToLower())
                {
                    aActores[i].setDescripcion(Descripcion);
                }
            }
        }

        /// Funciones de manejo de elementos del Modelo del Casos de Uso ///////////////////////////

        // Añade un Actor al Modelo
        public int ActorNuevo(string Nombre, int IDPaquete)
        {
            // A -1 return means a bad subsystem index or a full table; no actor is added in either
            // case.
            if ((IDPaquete < 0) || (IDPaquete >= iNumPaquetes) || (iNumActores == CTE.MAX))
                return (-1);

            int i;

            // Busca si hay algún actor con el mismo nombre
            for (i = 0; i < iNumActores; i++)
            {
                if (aActores[i].getNombre().ToLower() == Nombre.ToLower())
                    break;
            }

            // The new actor's ID is its index, which keeps the rule that the ID equals the array
            // position.
            aActores[iNumActores] = new Actor(iNumActores, Nombre, IDPaquete);

            // Si hay un actor con el mismo nombre copia la descripción del Actor
            if (i < iNumActores)
                aActores[iNumActores].setDescripcion(aActores[i].getDescripcion());

            iNumActores++;

            return (iNumActores - 1);
        }

        // Elimina un Actor del Modelo
        public void ActorEliminar(int ID)
        {
            if ((ID < 0) || (ID >= iNumActores))
                return;

            // Entries after ID move down one slot, and relations that pointed to slot i+1 are
            // moved to i. Relations that still point to the removed actor itself are left as they
            // are.
            iNumActores--;

            // Example: with 4 actors, removing ID 1 moves slot 2 to 1 and slot 3 to 2. The old
            // slot 3 keeps a copy of the last reference.
            for (int i = ID; i < iNumActores; i++)
            {
                aActores[i] = aActores[i + 1];
                aActores[i].setID(i);

                // Actualiza las relaciones del Actor
                for (int j = 0; j < iNumRelaciones; j++)
                {
                    // This must run once per shifted slot, in rising order. Each pass then only
                    // rewrites references that are still one above the new index.
                    if ((rRelaciones[j].getTipoElementoA() == CTE.EM_ACTOR) && (rRelaciones[j].getIDElementoA() == (i + 1)))
                        rRelaciones[j].setIDElementoA(i);

                    if ((rRelaciones[j].getTipoElementoB() == CTE.EM_ACTOR) && (rRelaciones[j].getIDElementoB() == (i + 1)))
                        rRelaciones[j].setIDElementoB(i);
                }
            }
        }

        // Añade un caso de uso al Modelo
        public int CasoUsoNuevo(string Nombre, int IDPaquete)
        {
            // Unlike ActorNuevo, this does not check for a repeated name or copy a description.
            if ((IDPaquete < 0) || (IDPaquete >= iNumPaquetes) || (iNumCasosUso == CTE.MAX))
                return (-1);

            cuCasosUso[iNumCasosUso] = new CasoUso(iNumCasosUso, Nombre, IDPaquete);
            iNumCasosUso++;

            return (iNumCasosUso - 1);
        }

        // Elimina un Caso de Uso del Modelo
        public void CasoUsoEliminar(int ID)
        {
            if ((ID < 0) || (ID >= iNumCasosUso))
                return;

            // This follows the same shift and renumbering as ActorEliminar. Use-case relations are
            // matched by EM_CASOUSO, so actor relations keep their IDs.
            iNumCasosUso--;

            for (int i = ID; i < iNumCasosUso; i++)
            {
                cuCasosUso[i] = cuCasosUso[i + 1];
                cuCasosUso[i].setID(i);

                // Actualiza las relaciones del Caso de Uso
                for (int j = 0; j < iNumRelaciones; j++)
                {
                    if ((rRelaciones[j].getTipoElementoA() == CTE.EM_CASOUSO) && (rRelaciones[j].getIDElementoA() == (i + 1)))
                        rRelaciones[j].setIDElementoA(i);

                    if ((rRelaciones[j].getTipoElementoB() == CTE.EM_CASOUSO) && (rRelaciones[j].getIDElementoB() == (i + 1)))
                        rRelaciones[j].setIDElementoB(i);
                }
            }
        }

        // Añade una Relación al Modelo
        public int RelacionNueva(int TipoElementoA, int IDElementoA, int TipoElementoB, int IDElementoB, int TipoRelacion)
        {
            // Only the link kind is checked against the element kinds. The element IDs are not
            // checked, and duplicates are not rejected; ExisteRelacion is the caller's tool for
            // that.
            if (iNumRelaciones == CTE.MAX)
                return (-1);

            // Relaciones que se permiten entre un Actor y un CasoUso:
            // - Asociación
            if (((TipoElementoA == CTE.EM_ACTOR) && (TipoElementoB == CTE.EM_CASOUSO)) || ((TipoElementoA == CTE.EM_CASOUSO) && (TipoElementoB == CTE.EM_ACTOR)))
            {
                if (TipoRelacion != CTE.RL_ASOCIACION)
                    return (-1);
            }

            // Relaciones que se permiten entre dos Actores:
            // - Generalización
            if ((TipoElementoA == CTE.EM_ACTOR) && (TipoElementoB == CTE.EM_ACTOR) && (TipoRelacion != CTE.RL_GENERALIZACION))
                return (-1);

            // Relaciones que se permiten entre dos Casos de Uso
            // - Generalización
            // - Inclusión
            // - Extensión
            if ((TipoElementoA == CTE.EM_CASOUSO) && (TipoElementoB == CTE.EM_CASOUSO) && (((TipoRelacion != CTE.RL_GENERALIZACION) && (TipoRelacion != CTE.RL_INCLUSION) && (TipoRelacion != CTE.RL_EXTENSION))))
                return (-1);

            // Any pairing not listed above, such as other element kinds, passes with any
            // TipoRelacion.
            rRelaciones[iNumRelaciones] = new RelacionCasoUso(iNumRelaciones, TipoElementoA, IDElementoA, TipoElementoB, IDElementoB, TipoRelacion);

            iNumRelaciones++;

            return (iNumRelaciones - 1);
        }

        // Elimina una Relación del Modelo
        public void RelacionEliminar(int ID)
        {
            if ((ID < 0) || (ID >= iNumRelaciones))
                return;

            // Relations carry no back-references, so shifting them down only needs their own IDs
            // renumbered.
            iNumRelaciones--;

            for (int i = ID; i < iNumRelaciones; i++)
            {
                rRelaciones[i] = rRelaciones[i + 1];
                rRelaciones[i].setID(i);
            }
        }


        /// Funciones de comprobación de elementos del Modelo del Casos de Uso //////////////////////

        // Comprueba si existe una relación del Modelo
        public bool ExisteRelacion(int TipoElementoA, int IDElementoA, int TipoElementoB, int IDElementoB)
        {
            // A link matches in either direction, so A→B and B→A count as the same relation.
            for (int i = 0; i < iNumRelaciones; i++)
            {
                if (((rRelaciones[i].getTipoElementoA() == TipoElementoA) && (rRelaciones[i].getIDElementoA() == IDElementoA) && (rRelaciones[i].getTipoElementoB() == TipoElementoB) && (rRelaciones[i].getIDElementoB() == IDElementoB))
                     || ((rRelaciones[i].getTipoElementoA() == TipoElementoB) && (rRelaciones[i].getIDElementoA() == IDElementoB) && (rRelaciones[i].getTipoElementoB() == TipoElementoA) && (rRelaciones[i].getIDElementoB() == IDElementoA)))
                {
                    return (true);
                }
            }

            return (false);
        }

        // Comprueba si existe un Actor en el Modelo de Casos de Uso
        public bool ExisteActor(string Nombre)
        {
            if (getActorID(Nombre) > -1)
                return (true);

            return (false);
        }

        // Comprueba si existe un Actor en un Subsistema del Modelo de Casos de Uso
        public bool ExisteActor(string Nombre, int Subsistema)
        {
            if (getActorID(Nombre, Subsistema) > -1)
                return (true);

            return (false);
        }

        // Comprueba si existe un Caso de Uso en el Modelo de Casos de Uso
        public bool ExisteCasoUso(string Nombre)
        {
            if (getCasoUsoID(Nombre) > -1)
                return (true);

            return (false);
        }

        // Comprueba si existe algún otro actor con el mismo nombre
        public bool ActorRepetido(int ID)
        {
            int i;
            // Only earlier actors are compared, so the first actor with a name never counts as
            // repeated, and later ones do. ID is not range-checked.
            string n = aActores[ID].getNombre().ToLower();

            for (i = 0; i < ID; i++)
            {
                if (aActores[i].getNombre().ToLower() == n)
                    return true;
            }

            return false;
        }

        /// Funciones de consulta de valores del Modelo del Casos de Uso ////////////////////////////

        // Devuelve el número de Actores
        public int getNumActores()
        {
            return (iNumActores);
        }

        // Devuelve el número de Actores de un Subsistema
        public int getNumActores(int IDSubsistema)
        {
            // A bad subsystem gives -1, not 0, so callers must not add the result to a total
            // without checking it.
            if ((IDSubsistema < 0) || (IDSubsistema >= iNumPaquetes))
                return (-1);

            int i, total = 0;

            for (i = 0; i < iNumActores; i++)
            {
                if (aActores[i].getPaquete() == IDSubsistema)
                    total++;
            }

            return (total);
        }

        // Devuelve el número de Casos de Uso
        public int getNumCasosUso()
        {
            return (iNumCasosUso);
        }

        // Devuelve el número de Casos de Uso de un Subsistema
        public int getNumCasosUso(int IDSubsistema)
        {
            if ((IDSubsistema < 0) || (IDSubsistema >= iNumPaquetes))
                return (-1);

            int i, total = 0;

            for (i = 0; i < iNumCasosUso; i++)
            {
                if (cuCasosUso[i].getPaquete() == IDSubsistema)
                    total++;
            }

            return (total);
        }

        // Devuelve el ID de un Actor en el Modelo a partir de su nombre
        public int getActorID(string Nombre)
        {
            // This returns the lowest matching index. Later actors with the same name in other
            // subsystems are found only by the overload that takes a subsystem.
            for (int i = 0; i < iNumActores; i++)
            {
                if (aActores[i].getNombre().ToLower() == Nombre.ToLower())
                    return (i);
            }

            return (-1);
        }

        // Devuelve el ID de un Actor en el Subsistema a partir de su nombre
        public int getActorID(string Nombre, int Subsistema)
        {
            if ((Subsistema >= iNumPaquetes) || (Subsistema < 0))
                return (-1);

            for (int i = 0; i < iNumActores; i++)
            {
                if ((aActores[i].getPaquete() == Subsistema) && (aActores[i].getNombre().ToLower() == Nombre.ToLower()))
                    return (i);
            }

            return (-1);
        }

        // Devuelve el número de relaciones de un Actor del Modelo del Casos de Uso
        public int getActorNumRelaciones(int IDActor)
        {
            int total = 0;

            // -1 signals an invalid actor. 0 means a valid actor with no links.
            if ((IDActor >= iNumActores) || (IDActor < 0))
                return (-1);

            // Compara el ID del Actor con las Relaciones del Modelo
            for (int j = 0; j < iNumRelaciones; j++)
            {
                // A relation that links the actor to itself counts once, because the two sides are
                // joined with OR.
                if (((Relaciones[j].getTipoElementoA() == CTE.EM_ACTOR) && (Relaciones[j].getIDElementoA() == IDActor))
                        || ((Relaciones[j].getTipoElementoB() == CTE.EM_ACTOR) && (Relaciones[j].getIDElementoB() == IDActor)))
                {
                    total++;
                }
            }

            return (total);
        }

        // Devuelve el ID de un Caso de Uso en el Modelo a partir de su nombre
        public int getCasoUsoID(string Nombre)
        {
            for (int i = 0; i < iNumCasosUso; i++)
            {
                if (cuCasosUso[i].getNombre().ToLower() == Nombre.ToLower())
                    return (i);
            }

            return (-1);
        }

        // Devuelve el número de relaciones de un Caso de Uso del Modelo del Casos de Uso
        public int getCasoUsoNumRelaciones(int IDCasoUso)
        {
            int total = 0;

            if ((IDCasoUso >= iNumCasosUso) || (IDCasoUso < 0))
                return (-1);

            // Compara el ID del Caso de Uso con las Relaciones del Modelo
            for (int j = 0; j < iNumRelaciones; j++)
            {
                if (((Relaciones[j].getTipoElementoA() == CTE.EM_CASOUSO) && (Relaciones[j].getIDElementoA() == IDCasoUso))
                        || ((Relaciones[j].getTipoElementoB() == CTE.EM_CASOUSO) && (Relaciones[j].getIDElementoB() == IDCasoUso)))
                {
                    total++;
                }
            }

            return (total);
        }

        /// Funciones de reordenación de elementos ///////////////////////////////////////////////////

        // Intercambia la posición de dos Subsistemas
        public void IntercambiarPaquetes(int IDPaquete1, int IDPaquete2)
        {
            if ((IDPaquete1 < 0) || (IDPaquete1 >= iNumPaquetes) || (IDPaquete2 < 0) || (IDPaquete2 >= iNumPaquetes))
                return;

            // Stored IDs are swapped before the array slots, so each object ends up holding its
            // new index.
            Paquetes[IDPaquete1].setID(IDPaquete2);
            Paquetes[IDPaquete2].setID(IDPaquete1);

            // Intercambia los paquetes
            Paquete p = Paquetes[IDPaquete1];
            Paquetes[IDPaquete1] = Paquetes[IDPaquete2];
            Paquetes[IDPaquete2] = p;

            // Actualiza los paquetes de los Actores
            for (int i = 0; i < iNumActores; i++)
            {
                // else-if is needed: after moving 1 to 2, a plain second if would move the same
                // element back to 1.
                if (Actores[i].getPaquete() == IDPaquete1)
                    Actores[i].setPaquete(IDPaquete2);
                else if (Actores[i].getPaquete() == IDPaquete2)
                    Actores[i].setPaquete(IDPaquete1);
            }

            // Actualiza los paquetes de los Casos de Uso
            for (int i = 0; i < iNumCasosUso; i++)
            {
                if (CasosUso[i].getPaquete() == IDPaquete1)
                    CasosUso[i].setPaquete(IDPaquete2);
                else if (CasosUso[i].getPaquete() == IDPaquete2)
                    CasosUso[i].setPaquete(IDPaquete1);
            }
        }

        // Intercambia la posición de dos Actores
        public void IntercambiarActores(int IDActor1, int IDActor2)
        {
            if ((IDActor1 < 0) || (IDActor1 >= iNumActores) || (IDActor2 < 0) || (IDActor2 >= iNumActores))
                return;

            // Swapping with the same ID passes the checks and leaves everything unchanged.
            Actores[IDActor1].setID(IDActor2);
            Actores[IDActor2].setID(IDActor1);

            // Intercambia los actores
            Actor p = Actores[IDActor1];
            Actores[IDActor1] = Actores[IDActor2];
            Actores[IDActor2] = p;

            // Actualiza las relaciones de los actores
            for (int i = 0; i < iNumRelaciones; i++)
            {
                // Each side uses else-if for the same reason as IntercambiarPaquetes; otherwise a
                // reference would be swapped twice and end where it began.
                if ((Relaciones[i].getTipoElementoA() == CTE.EM_ACTOR) && (Relaciones[i].getIDElementoA() == IDActor1))
                    Relaciones[i].setIDElementoA(IDActor2);
                else if ((Relaciones[i].getTipoElementoA() == CTE.EM_ACTOR) && (Relaciones[i].getIDElementoA() == IDActor2))
                    Relaciones[i].setIDElementoA(IDActor1);

                if ((Relaciones[i].getTipoElementoB() == CTE.EM_ACTOR) && (Relaciones[i].getIDElementoB() == IDActor1))
                    Relaciones[i].setIDElementoB(IDActor2);
                else if ((Relaciones[i].getTipoElementoB() == CTE.EM_ACTOR) && (Relaciones[i].getIDElementoB() == IDActor2))
                    Relaciones[i].setIDElementoB(IDActor1);
            }
        }

        // Intercambia la posición de dos Casos de Uso
        public void IntercambiarCasosUso(int IDCasoUso1, int IDCasoUso2)
        {
            if ((IDCasoUso1 < 0) || (IDCasoUso1 >= iNumCasosUso) || (IDCasoUso2 < 0) || (IDCasoUso2 >= iNumCasosUso))
                return;

            CasosUso[IDCasoUso1].setID(IDCasoUso2);
            CasosUso[IDCasoUso2].setID(IDCasoUso1);

            // Intercambia los casos de uso
            CasoUso p = CasosUso[IDCasoUso1];
            CasosUso[IDCasoUso1] = CasosUso[IDCasoUso2];
            CasosUso[IDCasoUso2] = p;

            // Actualiza las relaciones de los casos de uso
            for (int i = 0; i < iNumRelaciones; i++)
            {
                if ((Relaciones[i].getTipoElementoA() == CTE.EM_CASOUSO) && (Relaciones[i].getIDElementoA() == IDCasoUso1))
                    Relaciones[i].setIDElementoA(IDCasoUso2);
                else if ((Relaciones[i].getTipoElementoA() == CTE.EM_CASOUSO) && (Relaciones[i].getIDElementoA() == IDCasoUso2))
                    Relaciones[i].setIDElementoA(IDCasoUso1);

                if ((Relaciones[i].getTipoElementoB() == CTE.EM_CASOUSO) && (Relaciones[i].getIDElementoB() == IDCasoUso1))
                    Relaciones[i].setIDElementoB(IDCasoUso2);
                else if ((Relaciones[i].getTipoElementoB() == CTE.EM_CASOUSO) && (Relaciones[i].getIDElementoB() == IDCasoUso2))
                    Relaciones[i].setIDElementoB(IDCasoUso1);
            }
        }
    }
}
