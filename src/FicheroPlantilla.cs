/*
 * Reads and writes a template as one binary stream: a format tag, the template's text fields and
 * model states, a block of element counts, one section per element kind in a fixed order, then
 * canvas size and zoom. Abrir fills fresh domain and use-case models from the stream and changes
 * the Plantilla given to the constructor only after every section is read. On error it closes the
 * file, logs, shows a message box and returns false. Guardar writes the same sections in the same
 * order to a side .tmp file and swaps it in only after a full write.
 */
using System;

namespace SET
{
    /// <summary>
    /// Pairs one file path with one Plantilla; each instance reads into or writes from that
    /// template only.
    /// </summary>
    class FicheroPlantilla : Fichero
    {
        /// <summary>
        /// Path of the template file; Guardar also derives its side file name by appending .tmp to
        /// it.
        /// </summary>
        private string sNombreFichero;
        private Plantilla pPlantilla;
        /// <summary>
        /// Guardar reads the domain and use-case models through these two fields, which are fetched
        /// from the Plantilla once, in the constructor, rather than from pPlantilla at save time.
        /// </summary>
        private ModeloDominio mModeloDominio;
        private ModeloCasosUso mModeloCasosUso;

        public FicheroPlantilla(string NombreFichero, Plantilla _Plantilla)
        {
            sNombreFichero = NombreFichero;
            pPlantilla = _Plantilla;
            mModeloDominio = pPlantilla.Modelo_Dominio;
            mModeloCasosUso = pPlantilla.Modelo_CasosUso;
        }


        /// <summary>
        /// Everything read goes first into locals and the two Nuevo models, so a file that fails
        /// midway leaves the template as it was; true is returned only after the contents are
        /// copied into pPlantilla.
        /// </summary>
        public override bool Abrir()
        {
            // Declared outside the try so both catch blocks can close it.
            System.IO.FileStream fs = null;
            System.IO.BinaryReader reader;
            ModeloDominio NuevoMD = new ModeloDominio();
            ModeloCasosUso NuevoMCU = new ModeloCasosUso();
            int i, j;
            int id;
            string Formato;
            bool esVersionAntigua;
            string NombrePlantilla, AutorPlantilla, FechaPlantilla, VersionPlantilla, DescripPlantilla, EnunciadoPlantilla;
            int EstadoModeloDominio, EstadoModeloCasosUso;
            int NumPaquetesMD, NumClasesMD, NumRelacionesMD, NumRelacionesNariasMD, NumPuntosInteresMD, NumPaquetesMCU, NumActoresMCU, NumCasosUsoMCU, NumRelacionesMCU;

            try
            {
                // FileMode.Open throws if the file does not exist; that exception lands in the
                // general catch below and is reported as a read error.
                fs = new System.IO.FileStream(sNombreFichero, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                reader = new System.IO.BinaryReader(fs);

                // The tag picks the layout: STPv1.00 files lack the N-ary relation count, the
                // N-ary section and the per-relation element B type, while STPv1.10 is what
                // Guardar writes. Any other tag is rejected before anything else is read.
                Formato = reader.ReadString();
                if (Formato == "STPv1.00") esVersionAntigua = true;
                else if (Formato == "STPv1.10") esVersionAntigua = false;
                else throw new ExcepcionFormato();
                NombrePlantilla = reader.ReadString();
                AutorPlantilla = reader.ReadString();
                FechaPlantilla = reader.ReadString();
                VersionPlantilla = reader.ReadString();
                DescripPlantilla = reader.ReadString();
                EnunciadoPlantilla = reader.ReadString();
                // Model states are stored as Int32 and cast to Plantilla.EstadoModelo only when
                // copied into the template after loading.
                EstadoModeloDominio = reader.ReadInt32();
                EstadoModeloCasosUso = reader.ReadInt32();
                // All counts are read here, before any section, and each fixes how many records
                // its section below must hold; a count that does not match the data ends in an id
                // mismatch or an end-of-stream error.
                NumPaquetesMD = reader.ReadInt32();
                NumClasesMD = reader.ReadInt32();
                NumRelacionesMD = reader.ReadInt32();
                if (!esVersionAntigua) NumRelacionesNariasMD = reader.ReadInt32();
                else NumRelacionesNariasMD = 0;
                NumPuntosInteresMD = reader.ReadInt32();
                NumPaquetesMCU = reader.ReadInt32();
                NumActoresMCU = reader.ReadInt32();
                NumCasosUsoMCU = reader.ReadInt32();
                NumRelacionesMCU = reader.ReadInt32();

                // Cargar PAQs y CLAs del MD
                for (i = 0; i < NumPaquetesMD; i++)
                {
                    // Each record starts with its own id, which must equal its position. With two
                    // packages the ids must be 0 then 1; a file listing 0 then 2 is rejected as a
                    // format error on the second record.
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    // Package 0 is not created: the code renames the package a fresh ModeloDominio
                    // already holds at index 0, and only later records add packages through
                    // PaqueteNuevo.
                    if (i == 0) NuevoMD.Paquetes[0].setNombre(reader.ReadString());
                    else NuevoMD.PaqueteNuevo(reader.ReadString());
                    NuevoMD.Paquetes[i].setDescripcion(reader.ReadString());
                }
                for (i = 0; i < NumClasesMD; i++)
                {
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    // C# evaluates arguments left to right, so the name is read before the int;
                    // Guardar writes the class's package right after its name, so that int is the
                    // package.
                    NuevoMD.ClaseNueva(reader.ReadString(), reader.ReadInt32());
                    NuevoMD.Clases[i].setDescripcion(reader.ReadString());
                    // j holds the attribute count, which sits before the flags and appearance,
                    // while the attribute records themselves follow the appearance block; it is
                    // kept until the inner loop.
                    j = reader.ReadInt32();
                    NuevoMD.Clases[i].setAbstracta(reader.ReadBoolean());
                    // ReadByte takes one byte, so it matches only while getEspecializacion returns
                    // a byte; BinaryWriter picks its Write overload, and so the width on disk,
                    // from the value's type.
                    NuevoMD.Clases[i].setEspecializacion(reader.ReadByte());
                    NuevoMD.Clases[i].setAsociacion(reader.ReadInt32());
                    NuevoMD.Clases[i].Apariencia.setPos(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMD.Clases[i].Apariencia.setTam(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMD.Clases[i].Apariencia.setLimitesAncho(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMD.Clases[i].Apariencia.setLimitesAlto(reader.ReadInt32(), reader.ReadInt32());
                    // Attribute ids restart at 0 within each class: a class with j = 3 expects
                    // attribute records 0, 1 and 2.
                    for (int k = 0; k < j; k++)
                    {
                        id = reader.ReadInt32();
                        if (id != k) throw new ExcepcionFormato();
                        // Name, visibility and type, in the order Guardar writes them.
                        NuevoMD.Clases[i].AtributoNuevo(reader.ReadString(), reader.ReadInt32(), reader.ReadInt32());
                        NuevoMD.Clases[i].Atributos[k].setDescripcion(reader.ReadString());
                    }
                }

                // Cargar RELs del MD
                for (i = 0; i < NumRelacionesMD; i++)
                {
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    // Read in order: class A id, class B id, type, description, multiplicity A,
                    // multiplicity B, matching Guardar's writes.
                    NuevoMD.RelacionNueva(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(),
                        reader.ReadString(), reader.ReadString(), reader.ReadString());
                    NuevoMD.Relaciones[i].setUnidireccional(reader.ReadBoolean());
                    NuevoMD.Relaciones[i].setCalificador(reader.ReadString());
                    NuevoMD.Relaciones[i].setRoles(reader.ReadString(), reader.ReadString());
                    NuevoMD.Relaciones[i].setSubset(reader.ReadInt32());
                    // Only v1.10 files carry this value; for v1.00 files the relation keeps
                    // whatever RelacionNueva gave it.
                    if (!esVersionAntigua) NuevoMD.Relaciones[i].setTipoElementoB(reader.ReadInt32());
                    NuevoMD.Relaciones[i].Apariencia.setPos(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMD.Relaciones[i].Apariencia.setTam(reader.ReadInt32(), reader.ReadInt32());
                    // Bend-point count, then one X, Y pair per bend, with bend k set at index k.
                    j = reader.ReadInt32();
                    for (int k = 0; k < j; k++)
                    {
                        NuevoMD.Relaciones[i].Apariencia.setInflexion(k, reader.ReadInt32(), reader.ReadInt32());
                    }
                    // Sides are stored as Int32 and cast back to DibujadoRelacion.Lado; the cast
                    // accepts any int.
                    NuevoMD.Relaciones[i].Apariencia.setLadoOrigen((DibujadoRelacion.Lado)reader.ReadInt32());
                    NuevoMD.Relaciones[i].Apariencia.setLadoDestino((DibujadoRelacion.Lado)reader.ReadInt32());
                }

                // Cargar RELNs del MD
                for (i = 0; i < NumRelacionesNariasMD; i++)
                {
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    // Name, then description.
                    NuevoMD.RelacionNariaNueva(reader.ReadString(), reader.ReadString());
                    NuevoMD.RelacionesNarias[i].Apariencia.setPos(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMD.RelacionesNarias[i].Apariencia.setTam(reader.ReadInt32(), reader.ReadInt32());
                    // By this call every binary relation has already been added to NuevoMD, since
                    // their section comes before this one in the file.
                    NuevoMD.RelacionNariaActualizarListaRelaciones(i);
                }

                // Cargar PIs del MD
                for (i = 0; i < NumPuntosInteresMD; i++)
                {
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    NuevoMD.PuntoInteresNuevo(reader.ReadString(), reader.ReadString());
                    // NumClasesMD is reused here as the class count of this point of interest; the
                    // class total is no longer needed at this stage.
                    NumClasesMD = reader.ReadInt32();
                    for (j = 0; j < NumClasesMD; j++)
                    {
                        // AddClase drops ids beyond 200 per point of interest, but every id is
                        // still read, so the stream stays aligned with the next record.
                        NuevoMD.PuntosInteres[i].AddClase(reader.ReadInt32());
                    }
                }

                // Cargar PAQs del MCU
                for (i = 0; i < NumPaquetesMCU; i++)
                {
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    // Same index-0 rule as the domain model: the code relies on a fresh
                    // ModeloCasosUso already holding package 0.
                    if (i == 0) NuevoMCU.Paquetes[0].setNombre(reader.ReadString());
                    else NuevoMCU.PaqueteNuevo(reader.ReadString());
                    NuevoMCU.Paquetes[i].setDescripcion(reader.ReadString());
                    // Unlike domain-model packages, use-case packages carry a position and a size.
                    NuevoMCU.Paquetes[i].Apariencia.setPos(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMCU.Paquetes[i].Apariencia.setTam(reader.ReadInt32(), reader.ReadInt32());
                }

                // Cargar ACTs del MCU
                for (i = 0; i < NumActoresMCU; i++)
                {
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    // Name, then package; actors store a position but no size.
                    NuevoMCU.ActorNuevo(reader.ReadString(), reader.ReadInt32());
                    NuevoMCU.Actores[i].setDescripcion(reader.ReadString());
                    NuevoMCU.Actores[i].Apariencia.setPos(reader.ReadInt32(), reader.ReadInt32());
                }

                // Cargar CUs del MCU
                for (i = 0; i < NumCasosUsoMCU; i++)
                {
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    // Name, then package, followed by description and documentation.
                    NuevoMCU.CasoUsoNuevo(reader.ReadString(), reader.ReadInt32());
                    NuevoMCU.CasosUso[i].setDescripcion(reader.ReadString());
                    NuevoMCU.CasosUso[i].setDocumentacion(reader.ReadString());
                    NuevoMCU.CasosUso[i].Apariencia.setPos(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMCU.CasosUso[i].Apariencia.setTam(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMCU.CasosUso[i].Apariencia.setLimitesAncho(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMCU.CasosUso[i].Apariencia.setLimitesAlto(reader.ReadInt32(), reader.ReadInt32());
                }

                // Cargar RELs del MCU
                for (i = 0; i < NumRelacionesMCU; i++)
                {
                    id = reader.ReadInt32();
                    if (id != i) throw new ExcepcionFormato();
                    // Five ints in Guardar's order: element A type, element A id, element B type,
                    // element B id, relation type.
                    NuevoMCU.RelacionNueva(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
                    NuevoMCU.Relaciones[i].setDescripcion(reader.ReadString());
                    NuevoMCU.Relaciones[i].setPuntoExtension(reader.ReadString());
                    NuevoMCU.Relaciones[i].Apariencia.setPos(reader.ReadInt32(), reader.ReadInt32());
                    NuevoMCU.Relaciones[i].Apariencia.setTam(reader.ReadInt32(), reader.ReadInt32());
                    // Use-case relations end with their bend points; unlike domain relations they
                    // store no origin or destination side.
                    j = reader.ReadInt32();
                    for (int k = 0; k < j; k++)
                    {
                        NuevoMCU.Relaciones[i].Apariencia.setInflexion(k, reader.ReadInt32(), reader.ReadInt32());
                    }
                }

                // Leer el lienzo y el zoom
                try
                {
                    // Both ints are read before setLienzo runs, so if either read fails, the
                    // canvas is not taken from the file and the catch applies the defaults.
                    pPlantilla.setLienzo(reader.ReadInt32(), reader.ReadInt32());
                    // If only the zoom read fails, the catch also overwrites the canvas just set,
                    // so canvas and zoom come either both from the file or both from the defaults.
                    pPlantilla.setZoom(reader.ReadInt32());
                }
                catch
                {
                    // Ponemos los valores por defecto, ya que no están presentes en este fichero
                    pPlantilla.setLienzo(CTE.DIAGRAMA_X, CTE.DIAGRAMA_Y);
                    pPlantilla.setZoom(100);
                }
            }
            catch (ExcepcionFormato e)
            {
                // This catch must come before catch (Exception), which would otherwise take format
                // errors too; C# rejects the reverse order.
                if (fs != null) fs.Close();
                EscribirConsola.Invoke("[Error] " + e.Message);
                System.Windows.Forms.MessageBox.Show("No se ha podido abrir la plantilla: el formato del fichero seleccionado no es compatible con la aplicación", "Abrir plantilla", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (Exception e)
            {
                // fs is still null when the FileStream constructor itself failed, hence the check.
                if (fs != null) fs.Close();
                EscribirConsola.Invoke("[Error] " + e.Message);
                System.Windows.Forms.MessageBox.Show("No se ha podido abrir la plantilla: se ha producido un error leyendo desde el disco, o bien el formato del fichero seleccionado no es compatible con la aplicación", "Abrir plantilla", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // Si hemos llegado hasta aquí, es que ha ido bien la carga. Por tanto, sustituimos los valores en la Plantilla
            pPlantilla.setNombre(NombrePlantilla);
            pPlantilla.setAutor(AutorPlantilla);
            pPlantilla.setFechaCreacion(FechaPlantilla);
            pPlantilla.setVersion(VersionPlantilla);
            pPlantilla.setDescripcion(DescripPlantilla);
            pPlantilla.setEnunciado(EnunciadoPlantilla);
            pPlantilla.setEstadoModeloDominio((Plantilla.EstadoModelo)EstadoModeloDominio);
            pPlantilla.setEstadoModeloCasosUso((Plantilla.EstadoModelo)EstadoModeloCasosUso);
            // Actualiza los modelos
            pPlantilla.ActualizarModeloDominio(NuevoMD);
            pPlantilla.ActualizarModeloCasosUso(NuevoMCU);

            // The file stays open until the template is updated; it is closed only on this success
            // path or in the catches.
            fs.Close();

            return true;
        }


        /// <summary>
        /// Returns true once the whole template has been written to sNombreFichero.tmp and that
        /// file has taken the place of sNombreFichero; the template in memory is only read, never
        /// changed.
        /// </summary>
        public override bool Guardar()
        {
            System.IO.FileStream fs = null;
            try
            {
                // FileMode.Create empties a .tmp left by an earlier attempt instead of failing on
                // it.
                fs = new System.IO.FileStream(sNombreFichero + ".tmp", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fs);

                // Always writes the newer tag, so a v1.00 file that is opened and saved comes back
                // as v1.10 with the extra fields.
                writer.Write("STPv1.10");
                writer.Write(pPlantilla.getNombre());
                writer.Write(pPlantilla.getAutor());
                writer.Write(pPlantilla.getFechaCreacion());
                writer.Write(pPlantilla.getVersion());
                writer.Write(pPlantilla.getDescripcion());
                writer.Write(pPlantilla.getEnunciado());
                writer.Write((int)pPlantilla.getEstadoModeloDominio());
                writer.Write((int)pPlantilla.getEstadoModeloCasosUso());
                // These counts must equal the number of records each loop below writes, since
                // Abrir reads exactly that many per section.
                writer.Write(mModeloDominio.getNumPaquetes());
                writer.Write(mModeloDominio.getNumClases());
                writer.Write(mModeloDominio.getNumRelaciones());
                writer.Write(mModeloDominio.getNumRelacionesNarias());
                writer.Write(mModeloDominio.getNumPuntosInteres());
                writer.Write(mModeloCasosUso.getNumPaquetes());
                writer.Write(mModeloCasosUso.getNumActores());
                writer.Write(mModeloCasosUso.getNumCasosUso());
                writer.Write(mModeloCasosUso.getNumRelaciones());

                // Guarda Paquetes y Clases del MD
                for (int i = 0; i < mModeloDominio.getNumPaquetes(); i++)
                {
                    // Ids written here must run 0, 1, 2 in list order, because Abrir rejects any
                    // record whose id differs from its position.
                    writer.Write(mModeloDominio.Paquetes[i].getID());
                    writer.Write(mModeloDominio.Paquetes[i].getNombre());
                    writer.Write(mModeloDominio.Paquetes[i].getDescripcion());
                }
                for (int i = 0; i < mModeloDominio.getNumClases(); i++)
                {
                    writer.Write(mModeloDominio.Clases[i].getID());
                    writer.Write(mModeloDominio.Clases[i].getNombre());
                    writer.Write(mModeloDominio.Clases[i].getPaquete());
                    writer.Write(mModeloDominio.Clases[i].getDescripcion());
                    // The attribute count goes here, ahead of the flags and appearance, though the
                    // attribute records follow the appearance block; Abrir reads it in the same
                    // spot.
                    writer.Write(mModeloDominio.Clases[i].getNumAtributos());
                    writer.Write(mModeloDominio.Clases[i].getAbstracta());
                    // Its width on disk depends on the getter's return type; Abrir reads it back
                    // with ReadByte.
                    writer.Write(mModeloDominio.Clases[i].getEspecializacion());
                    writer.Write(mModeloDominio.Clases[i].getAsociacion());
                    writer.Write(mModeloDominio.Clases[i].Apariencia.getPosX());
                    writer.Write(mModeloDominio.Clases[i].Apariencia.getPosY());
                    writer.Write(mModeloDominio.Clases[i].Apariencia.getTamX());
                    writer.Write(mModeloDominio.Clases[i].Apariencia.getTamY());
                    writer.Write(mModeloDominio.Clases[i].Apariencia.getLimiteMinAncho());
                    writer.Write(mModeloDominio.Clases[i].Apariencia.getLimiteMaxAncho());
                    writer.Write(mModeloDominio.Clases[i].Apariencia.getLimiteMinAlto());
                    writer.Write(mModeloDominio.Clases[i].Apariencia.getLimiteMaxAlto());
                    for (int j = 0; j < mModeloDominio.Clases[i].getNumAtributos(); j++)
                    {
                        // Each attribute record is id, name, visibility, type, description; Abrir
                        // expects attribute ids 0, 1, 2 within each class.
                        writer.Write(mModeloDominio.Clases[i].Atributos[j].getID());
                        writer.Write(mModeloDominio.Clases[i].Atributos[j].getNombre());
                        writer.Write(mModeloDominio.Clases[i].Atributos[j].getVisibilidad());
                        writer.Write(mModeloDominio.Clases[i].Atributos[j].getTipo());
                        writer.Write(mModeloDominio.Clases[i].Atributos[j].getDescripcion());
                    }
                }

                // Guarda Relaciones (Binarias) del MD
                for (int i = 0; i < mModeloDominio.getNumRelaciones(); i++)
                {
                    writer.Write(mModeloDominio.Relaciones[i].getID());
                    writer.Write(mModeloDominio.Relaciones[i].getIDClaseA());
                    writer.Write(mModeloDominio.Relaciones[i].getIDClaseB());
                    writer.Write(mModeloDominio.Relaciones[i].getTipo());
                    writer.Write(mModeloDominio.Relaciones[i].getDescripcion());
                    writer.Write(mModeloDominio.Relaciones[i].getMultiplicidadA());
                    writer.Write(mModeloDominio.Relaciones[i].getMultiplicidadB());
                    writer.Write(mModeloDominio.Relaciones[i].getUnidireccional());
                    writer.Write(mModeloDominio.Relaciones[i].getCalificador());
                    writer.Write(mModeloDominio.Relaciones[i].getRolA());
                    writer.Write(mModeloDominio.Relaciones[i].getRolB());
                    writer.Write(mModeloDominio.Relaciones[i].getSubset());
                    // Written in every file this method produces; Abrir skips it only for v1.00
                    // tags.
                    writer.Write(mModeloDominio.Relaciones[i].getTipoElementoB());
                    writer.Write(mModeloDominio.Relaciones[i].Apariencia.getPosX());
                    writer.Write(mModeloDominio.Relaciones[i].Apariencia.getPosY());
                    writer.Write(mModeloDominio.Relaciones[i].Apariencia.getTamX());
                    writer.Write(mModeloDominio.Relaciones[i].Apariencia.getTamY());
                    // Bend count first, so Abrir knows how many X, Y pairs follow.
                    writer.Write(mModeloDominio.Relaciones[i].Apariencia.getNumInflexiones());
                    for (int j = 0; j < mModeloDominio.Relaciones[i].Apariencia.getNumInflexiones(); j++)
                    {
                        writer.Write(mModeloDominio.Relaciones[i].Apariencia.getInflexionX(j));
                        writer.Write(mModeloDominio.Relaciones[i].Apariencia.getInflexionY(j));
                    }
                    // Sides are written as Int32 so that Abrir's ReadInt32 and cast bring them
                    // back.
                    writer.Write((int)mModeloDominio.Relaciones[i].Apariencia.getLadoOrigen());
                    writer.Write((int)mModeloDominio.Relaciones[i].Apariencia.getLadoDestino());
                }

                // Guarda Relaciones Narias del MD
                for (int i = 0; i < mModeloDominio.getNumRelacionesNarias(); i++)
                {
                    // After loading each of these records, Abrir calls
                    // RelacionNariaActualizarListaRelaciones, with all binary relations already in
                    // place.
                    writer.Write(mModeloDominio.RelacionesNarias[i].getID());
                    writer.Write(mModeloDominio.RelacionesNarias[i].getNombre());
                    writer.Write(mModeloDominio.RelacionesNarias[i].getDescripcion());
                    writer.Write(mModeloDominio.RelacionesNarias[i].Apariencia.getPosX());
                    writer.Write(mModeloDominio.RelacionesNarias[i].Apariencia.getPosY());
                    writer.Write(mModeloDominio.RelacionesNarias[i].Apariencia.getTamX());
                    writer.Write(mModeloDominio.RelacionesNarias[i].Apariencia.getTamY());
                }

                // Guarda PIs del MD
                for (int i = 0; i < mModeloDominio.getNumPuntosInteres(); i++)
                {
                    writer.Write(mModeloDominio.PuntosInteres[i].getID());
                    writer.Write(mModeloDominio.PuntosInteres[i].getNombre());
                    writer.Write(mModeloDominio.PuntosInteres[i].getDescripcion());
                    // Class count first, then one class id per entry, matching the loop in Abrir.
                    writer.Write(mModeloDominio.PuntosInteres[i].getNumClases());
                    for (int j = 0; j < mModeloDominio.PuntosInteres[i].getNumClases(); j++)
                    {
                        writer.Write(mModeloDominio.PuntosInteres[i].getIDClase(j));
                    }
                }

                // Guarda Paquetes MCU
                for (int i = 0; i < mModeloCasosUso.getNumPaquetes(); i++)
                {
                    writer.Write(mModeloCasosUso.Paquetes[i].getID());
                    writer.Write(mModeloCasosUso.Paquetes[i].getNombre());
                    writer.Write(mModeloCasosUso.Paquetes[i].getDescripcion());
                    writer.Write(mModeloCasosUso.Paquetes[i].Apariencia.getPosX());
                    writer.Write(mModeloCasosUso.Paquetes[i].Apariencia.getPosY());
                    writer.Write(mModeloCasosUso.Paquetes[i].Apariencia.getTamX());
                    writer.Write(mModeloCasosUso.Paquetes[i].Apariencia.getTamY());
                }

                // Guarda Actores MCU
                for (int i = 0; i < mModeloCasosUso.getNumActores(); i++)
                {
                    // Actors carry a position only; Abrir reads exactly these six values per
                    // actor.
                    writer.Write(mModeloCasosUso.Actores[i].getID());
                    writer.Write(mModeloCasosUso.Actores[i].getNombre());
                    writer.Write(mModeloCasosUso.Actores[i].getPaquete());
                    writer.Write(mModeloCasosUso.Actores[i].getDescripcion());
                    writer.Write(mModeloCasosUso.Actores[i].Apariencia.getPosX());
                    writer.Write(mModeloCasosUso.Actores[i].Apariencia.getPosY());
                }

                // Guarda Casos de Uso MCU
                for (int i = 0; i < mModeloCasosUso.getNumCasosUso(); i++)
                {
                    writer.Write(mModeloCasosUso.CasosUso[i].getID());
                    writer.Write(mModeloCasosUso.CasosUso[i].getNombre());
                    writer.Write(mModeloCasosUso.CasosUso[i].getPaquete());
                    writer.Write(mModeloCasosUso.CasosUso[i].getDescripcion());
                    writer.Write(mModeloCasosUso.CasosUso[i].getDocumentacion());
                    writer.Write(mModeloCasosUso.CasosUso[i].Apariencia.getPosX());
                    writer.Write(mModeloCasosUso.CasosUso[i].Apariencia.getPosY());
                    writer.Write(mModeloCasosUso.CasosUso[i].Apariencia.getTamX());
                    writer.Write(mModeloCasosUso.CasosUso[i].Apariencia.getTamY());
                    writer.Write(mModeloCasosUso.CasosUso[i].Apariencia.getLimiteMinAncho());
                    writer.Write(mModeloCasosUso.CasosUso[i].Apariencia.getLimiteMaxAncho());
                    writer.Write(mModeloCasosUso.CasosUso[i].Apariencia.getLimiteMinAlto());
                    writer.Write(mModeloCasosUso.CasosUso[i].Apariencia.getLimiteMaxAlto());
                }

                // Guarda Relacioens MCU
                for (int i = 0; i < mModeloCasosUso.getNumRelaciones(); i++)
                {
                    // Ints in the order Abrir's RelacionNueva call reads them: type and id of
                    // element A, then of element B, then the relation type.
                    writer.Write(mModeloCasosUso.Relaciones[i].getID());
                    writer.Write(mModeloCasosUso.Relaciones[i].getTipoElementoA());
                    writer.Write(mModeloCasosUso.Relaciones[i].getIDElementoA());
                    writer.Write(mModeloCasosUso.Relaciones[i].getTipoElementoB());
                    writer.Write(mModeloCasosUso.Relaciones[i].getIDElementoB());
                    writer.Write(mModeloCasosUso.Relaciones[i].getTipo());
                    writer.Write(mModeloCasosUso.Relaciones[i].getDescripcion());
                    writer.Write(mModeloCasosUso.Relaciones[i].getPuntoExtension());
                    writer.Write(mModeloCasosUso.Relaciones[i].Apariencia.getPosX());
                    writer.Write(mModeloCasosUso.Relaciones[i].Apariencia.getPosY());
                    writer.Write(mModeloCasosUso.Relaciones[i].Apariencia.getTamX());
                    writer.Write(mModeloCasosUso.Relaciones[i].Apariencia.getTamY());
                    writer.Write(mModeloCasosUso.Relaciones[i].Apariencia.getNumInflexiones());
                    for (int j = 0; j < mModeloCasosUso.Relaciones[i].Apariencia.getNumInflexiones(); j++)
                    {
                        writer.Write(mModeloCasosUso.Relaciones[i].Apariencia.getInflexionX(j));
                        writer.Write(mModeloCasosUso.Relaciones[i].Apariencia.getInflexionY(j));
                    }
                }

                // Escribir el tamaño del lienzo y el zoom
                writer.Write(pPlantilla.getLienzoX());
                writer.Write(pPlantilla.getLienzoY());
                writer.Write(pPlantilla.getZoom());
                // Closing flushes the last buffered data, so a write error there is caught too.
                fs.Close();
            }
            catch (Exception ex)
            {
                EscribirConsola.Invoke("[Error] " + ex.Message);
                // Best-effort cleanup of the partial temp file, closed first so it can be deleted;
                // any error while closing or deleting it is ignored.
                try
                {
                    if (fs != null) fs.Close();
                    if (System.IO.File.Exists(sNombreFichero + ".tmp")) System.IO.File.Delete(sNombreFichero + ".tmp");
                }
                catch
                {
                }
                // Only the .tmp file was opened, so sNombreFichero is unchanged when this path
                // returns false.
                System.Windows.Forms.MessageBox.Show("No se ha podido guardar la plantilla: se ha producido un error escribiendo en disco", "Generar plantilla", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // File.Replace swaps the temp file in and leaves the old file as it was if it fails;
            // File.Move is for a target that does not exist yet.
            try
            {
                // The null third argument asks File.Replace to keep no backup copy of the old
                // file.
                if (System.IO.File.Exists(sNombreFichero)) System.IO.File.Replace(sNombreFichero + ".tmp", sNombreFichero, null);
                else System.IO.File.Move(sNombreFichero + ".tmp", sNombreFichero);
            }
            catch (Exception ex)
            {
                EscribirConsola.Invoke("[Error] " + ex.Message);
                System.Windows.Forms.MessageBox.Show("No se ha podido guardar la plantilla: se ha producido un error escribiendo en disco", "Generar plantilla", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

    }
}
