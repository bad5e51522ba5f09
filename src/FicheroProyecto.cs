/*
 * Reads and writes a project file in binary form. The file holds the project's header texts, its
 * domain model (packages, classes with attributes, binary relations, n-ary relations, points of
 * interest), its use-case model (packages, actors, use cases, relations) and the canvas size and
 * zoom. Every element count comes first in one header block, then each section's records follow in
 * that fixed order, and each record starts with its index. Abrir loads into fresh models and gives
 * them and the header texts to the Proyecto only after the whole read succeeds. Guardar writes the
 * current format to a ".tmp" file and then puts it in place of the target.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SET
{
	internal class FicheroProyecto : Fichero
	{
		string sNombreFichero;

		Proyecto pProyecto; 
		/// <summary>
		/// Model references taken from the project at construction; Guardar writes from these
		/// rather than asking pProyecto again.
		/// </summary>
		ModeloDominio mModeloDominio;
		ModeloCasosUso mModeloCasosUso;

		public FicheroProyecto(string NombreFichero,Proyecto _Proyecto)
		{
			sNombreFichero = NombreFichero; 
			pProyecto = _Proyecto;
			mModeloDominio = _Proyecto.Modelo_Dominio;
			mModeloCasosUso = _Proyecto.Modelo_CasosUso;
		}

		public override bool Abrir()
		{
			FileStream fs = null;
			BinaryReader br;
			// Fresh models are filled instead of the project's own, so a read that fails halfway
			// leaves the open project unchanged.
			ModeloDominio mdModeloDominio = new ModeloDominio();
			ModeloCasosUso mcuModeloCasosUso = new ModeloCasosUso();
			int i,j,id;

			string sNombre,sAutor,sFecha,sVersion,sDescripcion,sEnunciado;


			try
			{
				// Abrir y lectura
				fs = new FileStream(sNombreFichero,FileMode.Open,FileAccess.Read);
				br = new BinaryReader(fs);
				
				// Formato
				string sFormato;
				bool bFormatoAntiguo;
				sFormato = br.ReadString();
				// Two tags are accepted. "SPRv1.00" files lack the n-ary relation count, the n-ary
				// section and each relation's TipoElementoB, and bFormatoAntiguo skips those
				// reads.
				if (sFormato == "SPRv1.00")
				{
					bFormatoAntiguo = true;
				}
				else if (sFormato == "SPRv1.10")
				{
					bFormatoAntiguo = false;
				}
				else
				{
					throw new ExcepcionFormato();
				}
				
				if (bFormatoAntiguo)
				{
					// Guardar always writes "SPRv1.10", hence the warning before anything is
					// loaded.
					MessageBox.Show("El proyecto seleccionado fue guardado con una versión anterior de SET (1.0.x). Si se vuelve a guardar ahora dejará de ser compatible con dicha versión.","Abrir proyecto",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}

				// Cabecera
				sNombre = br.ReadString();
				sAutor = br.ReadString();
				sFecha = br.ReadString();
				sVersion = br.ReadString();
				sDescripcion = br.ReadString();
				sEnunciado = br.ReadString();
				int numPaquetesModeloDominio;
				int numClasesModeloDominio;
				int numRelacionesModeloDominio;
				int numRelacionesNariasModeloDominio;
				int numPInteresModeloDominio;
				// All counts are read before any record, in the same order as Guardar's header;
				// each loop below runs exactly its count.
				numPaquetesModeloDominio = br.ReadInt32();
				numClasesModeloDominio = br.ReadInt32();
				numRelacionesModeloDominio = br.ReadInt32();
				if (!bFormatoAntiguo)
				{
					numRelacionesNariasModeloDominio = br.ReadInt32();
				}
				else
				{
					// Zero makes the n-ary loop below run no times, since old files have no such
					// records.
					numRelacionesNariasModeloDominio = 0;
				}
				numPInteresModeloDominio = br.ReadInt32();
				int numPaquetesModeloCasosUso;
				int numActoresModeloCasosUso;
				int numCasosUsoModeloCasosUso;
				int numRelacionesModeloCasosUso;
				numPaquetesModeloCasosUso = br.ReadInt32();
				numActoresModeloCasosUso = br.ReadInt32();
				numCasosUsoModeloCasosUso = br.ReadInt32();
				numRelacionesModeloCasosUso = br.ReadInt32();

				// Modelo de dominio 
				for (i = 0; i < numPaquetesModeloDominio; i++)
				{
					id = br.ReadInt32();
					// The stored ID must equal the record's position, or the read is taken as
					// misaligned. For example, if the third class is saved with ID 3 instead of 2,
					// the file will not open, so saved IDs must run 0, 1, 2… in list order.
					if (id != i) throw new ExcepcionFormato();
					// A fresh model already holds package 0, so record 0 renames it and only later
					// records add packages; Paquetes[i] then lines up with i.
					if (i == 0) mdModeloDominio.Paquetes[0].setNombre(br.ReadString());
					else mdModeloDominio.PaqueteNuevo(br.ReadString());
					mdModeloDominio.Paquetes[i].setDescripcion(br.ReadString());
				}
				for (i = 0; i < numClasesModeloDominio; i++)
				{
					id = br.ReadInt32();
					if (id != i) throw new ExcepcionFormato(); 
					// C# evaluates arguments left to right, so the name is read before the package
					// ID, matching the order Guardar wrote them.
					mdModeloDominio.ClaseNueva(br.ReadString(),br.ReadInt32());
					mdModeloDominio.Clases[i].setDescripcion(br.ReadString());
					int numAtributosClase;
					numAtributosClase = br.ReadInt32();
					mdModeloDominio.Clases[i].setAbstracta(br.ReadBoolean());
					// Read as a single byte, so the value Guardar writes for getEspecializacion
					// must stay byte-sized or every later field shifts.
					mdModeloDominio.Clases[i].setEspecializacion(br.ReadByte());
					mdModeloDominio.Clases[i].setAsociacion(br.ReadInt32());
					mdModeloDominio.Clases[i].Apariencia.setPos(br.ReadInt32(),br.ReadInt32());
					mdModeloDominio.Clases[i].Apariencia.setTam(br.ReadInt32(),br.ReadInt32());
					mdModeloDominio.Clases[i].Apariencia.setLimitesAncho(br.ReadInt32(),br.ReadInt32());
					mdModeloDominio.Clases[i].Apariencia.setLimitesAlto(br.ReadInt32(),br.ReadInt32());
					// A class's attributes follow right after its own fields, each with its index
					// checked against j, not against the class index.
					for (j = 0; j < numAtributosClase; j++)
					{
						id = br.ReadInt32();
						if (id != j) throw new ExcepcionFormato();
						mdModeloDominio.Clases[i].AtributoNuevo(br.ReadString(),br.ReadInt32(),br.ReadInt32());
						mdModeloDominio.Clases[i].Atributos[j].setDescripcion(br.ReadString());
					}
				}
				for (i = 0; i < numRelacionesModeloDominio; i++)
				{
					id = br.ReadInt32();
					if (id != i) throw new ExcepcionFormato();
					// Arguments in file order: class A, class B, type, description, multiplicity
					// A, multiplicity B.
					mdModeloDominio.RelacionNueva(br.ReadInt32(),br.ReadInt32(),br.ReadInt32(),br.ReadString(),br.ReadString(),br.ReadString());
					mdModeloDominio.Relaciones[i].setUnidireccional(br.ReadBoolean()); 
					mdModeloDominio.Relaciones[i].setCalificador(br.ReadString());
					mdModeloDominio.Relaciones[i].setRoles(br.ReadString(),br.ReadString());
					mdModeloDominio.Relaciones[i].setSubset(br.ReadInt32());
					if (!bFormatoAntiguo)
					{
						// Present only in "SPRv1.10" files; for older files the relation keeps
						// whatever RelacionNueva gave it.
						mdModeloDominio.Relaciones[i].setTipoElementoB(br.ReadInt32());
					}
					mdModeloDominio.Relaciones[i].Apariencia.setPos(br.ReadInt32(),br.ReadInt32());
					mdModeloDominio.Relaciones[i].Apariencia.setTam(br.ReadInt32(),br.ReadInt32());
					int numInflexionesRelacion;
					numInflexionesRelacion = br.ReadInt32();
					for (j = 0; j < numInflexionesRelacion; j++)
					{
						// Bend points are stored as a count followed by X,Y pairs, set by position
						// j.
						mdModeloDominio.Relaciones[i].Apariencia.setInflexion(j,br.ReadInt32(),br.ReadInt32());
					}
					// The Lado enum is stored as its int value, so renumbering the enum changes
					// the meaning of saved files.
					mdModeloDominio.Relaciones[i].Apariencia.setLadoOrigen((DibujadoRelacion.Lado) br.ReadInt32());
					mdModeloDominio.Relaciones[i].Apariencia.setLadoDestino((DibujadoRelacion.Lado) br.ReadInt32());
				}
				for (i = 0; i < numRelacionesNariasModeloDominio; i++)
				{
					id = br.ReadInt32();
					if (id != i) throw new ExcepcionFormato();
					mdModeloDominio.RelacionNariaNueva(br.ReadString(),br.ReadString());
					mdModeloDominio.RelacionesNarias[i].Apariencia.setPos(br.ReadInt32(),br.ReadInt32());
					mdModeloDominio.RelacionesNarias[i].Apariencia.setTam(br.ReadInt32(),br.ReadInt32());
					// Called only after every binary relation above is loaded, which is why this
					// section follows them in the file.
					mdModeloDominio.RelacionNariaActualizarListaRelaciones(i);
				}
				for (i = 0; i < numPInteresModeloDominio; i++)
				{
					id = br.ReadInt32();
					if (id != i) throw new ExcepcionFormato();
					mdModeloDominio.PuntoInteresNuevo(br.ReadString(),br.ReadString());
					int numClasesPunto;
					numClasesPunto = br.ReadInt32();
					for (j = 0; j < numClasesPunto; j++)
					{
						// Stored as class IDs, read after all classes exist.
						mdModeloDominio.PuntosInteres[i].AddClase(br.ReadInt32());
					}
				}

				// Modelo de casos de uso
				for (i = 0; i < numPaquetesModeloCasosUso; i++)
				{
					id = br.ReadInt32();
					if (id != i) throw new ExcepcionFormato();
					// Same package-0 rule as the domain model, with position and size added for
					// this diagram.
					if (i == 0) mcuModeloCasosUso.Paquetes[0].setNombre(br.ReadString());
					else mcuModeloCasosUso.PaqueteNuevo(br.ReadString());
					mcuModeloCasosUso.Paquetes[i].setDescripcion(br.ReadString());
					mcuModeloCasosUso.Paquetes[i].Apariencia.setPos(br.ReadInt32(),br.ReadInt32());
					mcuModeloCasosUso.Paquetes[i].Apariencia.setTam(br.ReadInt32(),br.ReadInt32());
				}
				for (i = 0; i < numActoresModeloCasosUso; i++)
				{
					id = br.ReadInt32();
					if (id != i) throw new ExcepcionFormato();
					// Name then package ID, in the order Guardar writes them.
					mcuModeloCasosUso.ActorNuevo(br.ReadString(),br.ReadInt32());
					mcuModeloCasosUso.Actores[i].setDescripcion(br.ReadString());
					mcuModeloCasosUso.Actores[i].Apariencia.setPos(br.ReadInt32(),br.ReadInt32());
				}
				for (i = 0; i < numCasosUsoModeloCasosUso; i++)
				{
					id = br.ReadInt32();
					if (id != i) throw new ExcepcionFormato();
					mcuModeloCasosUso.CasoUsoNuevo(br.ReadString(),br.ReadInt32());
					mcuModeloCasosUso.CasosUso[i].setDescripcion(br.ReadString());
					mcuModeloCasosUso.CasosUso[i].setDocumentacion(br.ReadString());
					mcuModeloCasosUso.CasosUso[i].Apariencia.setPos(br.ReadInt32(),br.ReadInt32());
					mcuModeloCasosUso.CasosUso[i].Apariencia.setTam(br.ReadInt32(),br.ReadInt32());
					mcuModeloCasosUso.CasosUso[i].Apariencia.setLimitesAncho(br.ReadInt32(),br.ReadInt32());
					mcuModeloCasosUso.CasosUso[i].Apariencia.setLimitesAlto(br.ReadInt32(),br.ReadInt32());
				}
				for (i = 0; i < numRelacionesModeloCasosUso; i++)
				{
					id = br.ReadInt32();
					if (id != i) throw new ExcepcionFormato();
					// In file order: element A's type, element A's ID, element B's type, element
					// B's ID, relation type.
					mcuModeloCasosUso.RelacionNueva(br.ReadInt32(),br.ReadInt32(),br.ReadInt32(),br.ReadInt32(),br.ReadInt32());
					mcuModeloCasosUso.Relaciones[i].setDescripcion(br.ReadString());
					mcuModeloCasosUso.Relaciones[i].setPuntoExtension(br.ReadString());
					mcuModeloCasosUso.Relaciones[i].Apariencia.setPos(br.ReadInt32(),br.ReadInt32());
					mcuModeloCasosUso.Relaciones[i].Apariencia.setTam(br.ReadInt32(),br.ReadInt32());
					int numInflexiones;
					numInflexiones = br.ReadInt32();
					for (j = 0; j < numInflexiones; j++)
					{
						mcuModeloCasosUso.Relaciones[i].Apariencia.setInflexion(j,br.ReadInt32(),br.ReadInt32());
					}
				}

				// Parámetros del lienzo
				try
				{
					// The canvas values are the last in the file. Any exception here, such as the
					// stream ending before them, falls to the catch, so a file without them still
					// opens.
					pProyecto.setLienzo(br.ReadInt32(),br.ReadInt32());
					pProyecto.setZoom(br.ReadInt32()); 
				}
				catch
				{
					// The size and zoom are both reset even if the size was read and only the zoom
					// failed.
					pProyecto.setLienzo(CTE.DIAGRAMA_X,CTE.DIAGRAMA_Y);
					pProyecto.setZoom(100); 
				}
			}
			catch (ExcepcionFormato e)
			{
				// Only a bad tag or an ID out of position lands here. Disk errors, an early end of
				// stream and exceptions from the model methods go to the general catch below.
				if (fs != null) fs.Close();
				EscribirConsola("[Error] " + e.Message);
				MessageBox.Show("No se ha podido abrir el proyecto: el formato del fichero seleccionado no es compatible con la aplicación","Abrir proyecto",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			catch (Exception e)
			{
				if (fs != null) fs.Close();
				EscribirConsola("[Error] " + e.Message);
				MessageBox.Show("No se ha podido abrir el proyecto: se ha producido un error leyendo desde el disco, o bien el formato del fichero seleccionado no es compatible con la aplicación","Abrir proyecto",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			// The header texts and new models reach the project only here, after every read above
			// succeeded.
			pProyecto.setNombre(sNombre);
			pProyecto.setAutor(sAutor);
			pProyecto.setFechaCreacion(sFecha);
			pProyecto.setVersion(sVersion);
			pProyecto.setDescripcion(sDescripcion);
			pProyecto.setEnunciado(sEnunciado);
			pProyecto.ActualizarModeloDominio(mdModeloDominio);
			pProyecto.ActualizarModeloCasosUso(mcuModeloCasosUso);
			// The stream is closed only on this success path; each catch closes it before
			// returning.
			fs.Close();

			return true;
		}

		/// <summary>
		/// The target file is never opened for writing, so a failure before the swap leaves the
		/// saved project as it was.
		/// </summary>
		public override bool Guardar()
		{
			FileStream fs = null;
			try
			{
				// Abrir y escritura
				fs = new FileStream(sNombreFichero+".tmp",FileMode.Create,FileAccess.Write);
				BinaryWriter bw = new BinaryWriter(fs);

				// Formato
				bw.Write("SPRv1.10");

				// Cabecera
				bw.Write(pProyecto.getNombre());
				bw.Write(pProyecto.getAutor());
				bw.Write(pProyecto.getFechaCreacion());
				bw.Write(pProyecto.getVersion());
				bw.Write(pProyecto.getDescripcion());
				bw.Write(pProyecto.getEnunciado());
				// The counts come from the same getters that bound the loops below, so each count
				// always matches the records written after it.
				bw.Write(mModeloDominio.getNumPaquetes());
				bw.Write(mModeloDominio.getNumClases());
				bw.Write(mModeloDominio.getNumRelaciones());
				bw.Write(mModeloDominio.getNumRelacionesNarias());
				bw.Write(mModeloDominio.getNumPuntosInteres());
				bw.Write(mModeloCasosUso.getNumPaquetes());
				bw.Write(mModeloCasosUso.getNumActores());
				bw.Write(mModeloCasosUso.getNumCasosUso());
				bw.Write(mModeloCasosUso.getNumRelaciones());

				// Modelo de dominio
				int i;
				for (i = 0; i < mModeloDominio.getNumPaquetes(); i++)
				{
					// Abrir rejects the file unless this ID equals i.
					bw.Write(mModeloDominio.Paquetes[i].getID());
					bw.Write(mModeloDominio.Paquetes[i].getNombre());
					bw.Write(mModeloDominio.Paquetes[i].getDescripcion());
				}
				for (i = 0; i < mModeloDominio.getNumClases(); i++)
				{
					bw.Write(mModeloDominio.Clases[i].getID());
					bw.Write(mModeloDominio.Clases[i].getNombre());
					bw.Write(mModeloDominio.Clases[i].getPaquete());
					bw.Write(mModeloDominio.Clases[i].getDescripcion());
					bw.Write(mModeloDominio.Clases[i].getNumAtributos());
					bw.Write(mModeloDominio.Clases[i].getAbstracta()); 
					bw.Write(mModeloDominio.Clases[i].getEspecializacion());
					bw.Write(mModeloDominio.Clases[i].getAsociacion());
					bw.Write(mModeloDominio.Clases[i].Apariencia.getPosX());
					bw.Write(mModeloDominio.Clases[i].Apariencia.getPosY());
					bw.Write(mModeloDominio.Clases[i].Apariencia.getTamX());
					bw.Write(mModeloDominio.Clases[i].Apariencia.getTamY());
					bw.Write(mModeloDominio.Clases[i].Apariencia.getLimiteMinAncho());
					bw.Write(mModeloDominio.Clases[i].Apariencia.getLimiteMaxAncho());
					bw.Write(mModeloDominio.Clases[i].Apariencia.getLimiteMinAlto());
					bw.Write(mModeloDominio.Clases[i].Apariencia.getLimiteMaxAlto());
					int j;
					for (j = 0; j < mModeloDominio.Clases[i].getNumAtributos(); j++)
					{
						bw.Write(mModeloDominio.Clases[i].Atributos[j].getID());
						bw.Write(mModeloDominio.Clases[i].Atributos[j].getNombre());
						bw.Write(mModeloDominio.Clases[i].Atributos[j].getVisibilidad());
						bw.Write(mModeloDominio.Clases[i].Atributos[j].getTipo());
						bw.Write(mModeloDominio.Clases[i].Atributos[j].getDescripcion());
					}
				}
				for (i = 0; i < mModeloDominio.getNumRelaciones(); i++)
				{
					bw.Write(mModeloDominio.Relaciones[i].getID());
					bw.Write(mModeloDominio.Relaciones[i].getIDClaseA());
					bw.Write(mModeloDominio.Relaciones[i].getIDClaseB());
					bw.Write(mModeloDominio.Relaciones[i].getTipo());
					bw.Write(mModeloDominio.Relaciones[i].getDescripcion());
					bw.Write(mModeloDominio.Relaciones[i].getMultiplicidadA());
					bw.Write(mModeloDominio.Relaciones[i].getMultiplicidadB());
					bw.Write(mModeloDominio.Relaciones[i].getUnidireccional());
					bw.Write(mModeloDominio.Relaciones[i].getCalificador());
					bw.Write(mModeloDominio.Relaciones[i].getRolA());
					bw.Write(mModeloDominio.Relaciones[i].getRolB());
					bw.Write(mModeloDominio.Relaciones[i].getSubset());
					// Always written, since this writer produces only the "SPRv1.10" layout.
					bw.Write(mModeloDominio.Relaciones[i].getTipoElementoB());
					bw.Write(mModeloDominio.Relaciones[i].Apariencia.getPosX());
					bw.Write(mModeloDominio.Relaciones[i].Apariencia.getPosY());
					bw.Write(mModeloDominio.Relaciones[i].Apariencia.getTamX());
					bw.Write(mModeloDominio.Relaciones[i].Apariencia.getTamY());
					// Count first, then that many X,Y pairs, as Abrir expects.
					bw.Write(mModeloDominio.Relaciones[i].Apariencia.getNumInflexiones());
					int j;
					for (j = 0; j < mModeloDominio.Relaciones[i].Apariencia.getNumInflexiones(); j++)
					{
						bw.Write(mModeloDominio.Relaciones[i].Apariencia.getInflexionX(j));
						bw.Write(mModeloDominio.Relaciones[i].Apariencia.getInflexionY(j));
					}
					// Enum saved as int to match the cast in Abrir.
					bw.Write((int) mModeloDominio.Relaciones[i].Apariencia.getLadoOrigen());
					bw.Write((int) mModeloDominio.Relaciones[i].Apariencia.getLadoDestino());
				}
				for (i = 0; i < mModeloDominio.getNumRelacionesNarias(); i++)
				{
					// Only name, description, position and size are stored; Abrir rebuilds the
					// rest through RelacionNariaActualizarListaRelaciones.
					bw.Write(mModeloDominio.RelacionesNarias[i].getID());
					bw.Write(mModeloDominio.RelacionesNarias[i].getNombre());
					bw.Write(mModeloDominio.RelacionesNarias[i].getDescripcion());
					bw.Write(mModeloDominio.RelacionesNarias[i].Apariencia.getPosX());
					bw.Write(mModeloDominio.RelacionesNarias[i].Apariencia.getPosY());
					bw.Write(mModeloDominio.RelacionesNarias[i].Apariencia.getTamX());
					bw.Write(mModeloDominio.RelacionesNarias[i].Apariencia.getTamY());
				}
				for (i = 0; i < mModeloDominio.getNumPuntosInteres(); i++)
				{
					bw.Write(mModeloDominio.PuntosInteres[i].getID());
					bw.Write(mModeloDominio.PuntosInteres[i].getNombre());
					bw.Write(mModeloDominio.PuntosInteres[i].getDescripcion());
					bw.Write(mModeloDominio.PuntosInteres[i].getNumClases());
					int j;
					for (j = 0; j < mModeloDominio.PuntosInteres[i].getNumClases(); j++)
					{
						// Each point of interest stores the IDs of its classes, not the classes
						// themselves.
						bw.Write(mModeloDominio.PuntosInteres[i].getIDClase(j));
					}
				}

				// Modelo de casos de uso
				for (i = 0; i < mModeloCasosUso.getNumPaquetes(); i++)
				{
					// Unlike the domain packages, use-case packages also store their position and
					// size.
					bw.Write(mModeloCasosUso.Paquetes[i].getID());
					bw.Write(mModeloCasosUso.Paquetes[i].getNombre());
					bw.Write(mModeloCasosUso.Paquetes[i].getDescripcion());
					bw.Write(mModeloCasosUso.Paquetes[i].Apariencia.getPosX());
					bw.Write(mModeloCasosUso.Paquetes[i].Apariencia.getPosY());
					bw.Write(mModeloCasosUso.Paquetes[i].Apariencia.getTamX());
					bw.Write(mModeloCasosUso.Paquetes[i].Apariencia.getTamY());
				}
				for (i = 0; i < mModeloCasosUso.getNumActores(); i++)
				{
					bw.Write(mModeloCasosUso.Actores[i].getID());
					bw.Write(mModeloCasosUso.Actores[i].getNombre());
					bw.Write(mModeloCasosUso.Actores[i].getPaquete());
					bw.Write(mModeloCasosUso.Actores[i].getDescripcion());
					bw.Write(mModeloCasosUso.Actores[i].Apariencia.getPosX());
					bw.Write(mModeloCasosUso.Actores[i].Apariencia.getPosY());
				}
				for (i = 0; i < mModeloCasosUso.getNumCasosUso(); i++)
				{
					bw.Write(mModeloCasosUso.CasosUso[i].getID());
					bw.Write(mModeloCasosUso.CasosUso[i].getNombre());
					bw.Write(mModeloCasosUso.CasosUso[i].getPaquete());
					bw.Write(mModeloCasosUso.CasosUso[i].getDescripcion());
					bw.Write(mModeloCasosUso.CasosUso[i].getDocumentacion());
					bw.Write(mModeloCasosUso.CasosUso[i].Apariencia.getPosX());
					bw.Write(mModeloCasosUso.CasosUso[i].Apariencia.getPosY());
					bw.Write(mModeloCasosUso.CasosUso[i].Apariencia.getTamX());
					bw.Write(mModeloCasosUso.CasosUso[i].Apariencia.getTamY());
					bw.Write(mModeloCasosUso.CasosUso[i].Apariencia.getLimiteMinAncho());
					bw.Write(mModeloCasosUso.CasosUso[i].Apariencia.getLimiteMaxAncho());
					bw.Write(mModeloCasosUso.CasosUso[i].Apariencia.getLimiteMinAlto());
					bw.Write(mModeloCasosUso.CasosUso[i].Apariencia.getLimiteMaxAlto());
				}
				for (i = 0; i < mModeloCasosUso.getNumRelaciones(); i++)
				{
					bw.Write(mModeloCasosUso.Relaciones[i].getID());
					bw.Write(mModeloCasosUso.Relaciones[i].getTipoElementoA());
					bw.Write(mModeloCasosUso.Relaciones[i].getIDElementoA());
					bw.Write(mModeloCasosUso.Relaciones[i].getTipoElementoB());
					bw.Write(mModeloCasosUso.Relaciones[i].getIDElementoB());
					bw.Write(mModeloCasosUso.Relaciones[i].getTipo());
					bw.Write(mModeloCasosUso.Relaciones[i].getDescripcion());
					bw.Write(mModeloCasosUso.Relaciones[i].getPuntoExtension());
					bw.Write(mModeloCasosUso.Relaciones[i].Apariencia.getPosX());
					bw.Write(mModeloCasosUso.Relaciones[i].Apariencia.getPosY());
					bw.Write(mModeloCasosUso.Relaciones[i].Apariencia.getTamX());
					bw.Write(mModeloCasosUso.Relaciones[i].Apariencia.getTamY());
					bw.Write(mModeloCasosUso.Relaciones[i].Apariencia.getNumInflexiones());
					int j;
					for (j = 0; j < mModeloCasosUso.Relaciones[i].Apariencia.getNumInflexiones(); j++)
					{
						bw.Write(mModeloCasosUso.Relaciones[i].Apariencia.getInflexionX(j));
						bw.Write(mModeloCasosUso.Relaciones[i].Apariencia.getInflexionY(j));
					}
				}

				// Parámetros del lienzo
				bw.Write(pProyecto.getLienzoX());
				// Written last; Abrir falls back to default values if these are missing.
				bw.Write(pProyecto.getLienzoY());
				bw.Write(pProyecto.getZoom());
				// Closing flushes the writer, so a write error there is caught too. The tmp file
				// must be closed before it can be renamed.
				fs.Close();
			}
			catch (Exception e)
			{				
				// The ".tmp" file is closed and deleted, but the original file is never touched.
				// The inner catch keeps a failed cleanup from hiding the message.
				EscribirConsola("[Error] " + e.Message);
				// Si el fichero estaba abierto, lo cerramos aquí para poder eliminarlo:
				try
				{
					if (fs != null) fs.Close();
					if (File.Exists(sNombreFichero+".tmp")) File.Delete(sNombreFichero+".tmp");
				}
				catch {}
				MessageBox.Show("No se ha podido guardar el proyecto: se ha producido un error escribiendo en disco","Guardar proyecto",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			// File.Replace swaps the tmp file in and leaves the old file as it was if it fails;
			// File.Move is for a target that does not exist yet
			try
			{
				// A null backup name means no copy of the old file is kept after the swap.
				if (File.Exists(sNombreFichero)) File.Replace(sNombreFichero+".tmp",sNombreFichero,null);
				else File.Move(sNombreFichero+".tmp",sNombreFichero);
			}
			catch (Exception e)
			{
				// If the swap fails, the ".tmp" file is not deleted and stays next to the target.
				EscribirConsola("[Error] " + e.Message);
				MessageBox.Show("No se ha podido guardar el proyecto: se ha producido un error escribiendo en disco","Guardar proyecto",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
	}
}
