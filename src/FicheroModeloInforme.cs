/*
 * Saves and loads the report-model settings held in a ContenidoInforme as a small binary file. The
 * file starts with the format tag "SRMv1.00", followed by one value per setting in a fixed order.
 * Guardar writes that order and Abrir reads the same order back, so the two lists must change
 * together. The first constructor starts from the values set by ValoresPorDefecto, and the second
 * takes settings already built. Both file methods report errors to the console and a message box
 * and return false rather than throwing.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SET
{
	internal class FicheroModeloInforme : Fichero
	{
		/// <summary>
		/// Settings this object works on: set by a constructor, overwritten by Abrir, written by
		/// Guardar and handed out by getContenidoInforme.
		/// </summary>
		ContenidoInforme ciInforme;

		string sNombreFichero;

		/// <summary>
		/// Constructor for a model not yet on disk, so it starts from the default settings.
		/// </summary>
		public FicheroModeloInforme(string _NombreFichero)
		{
			sNombreFichero = _NombreFichero;
			ValoresPorDefecto();
		}

		public FicheroModeloInforme(string _NombreFichero,ContenidoInforme _ContenidoInforme)
		{
			sNombreFichero = _NombreFichero;
			ciInforme = _ContenidoInforme;
		}

		/// <summary>
		/// Turns on every section except the cover image, whose path is empty and whose size is 100
		/// by 100. The cover date is today's date in the current culture's short date format.
		/// </summary>
		public void ValoresPorDefecto()
		{
			ciInforme.bPortada = true;
			ciInforme.bPortadaSubtitulo1 = true;
			ciInforme.sPortadaSubtitulo1 = "Subtítulo 1";
			ciInforme.bPortadaSubtitulo2 = true;
			ciInforme.sPortadaSubtitulo2 = "Subtítulo 2";
			ciInforme.bPortadaFecha = true; 
			ciInforme.sPortadaFecha = DateTime.Now.ToShortDateString();
			ciInforme.bPortadaImagen = false;
			ciInforme.sPortadaImagen = "";
			ciInforme.iPortadaImagenAncho = 100;
			ciInforme.iPortadaImagenAlto = 100;
			ciInforme.bDatos = true;
			ciInforme.bDatosAutor = true;
			ciInforme.bDatosVersion = true;
			ciInforme.bDatosFecha = true;
			ciInforme.bDatosDescripcion = true;
			ciInforme.bDatosEnunciado = true;
			ciInforme.bDDiagrama = true;
			ciInforme.bDDescripcion = true;
			ciInforme.bDAtributos = true;
			ciInforme.bDPuntosInteres = true;
			ciInforme.bCUDiagrama = true;
			ciInforme.bCUDescripcion = true;
			ciInforme.bCUDocumentacion = true;	
		}

		public override bool Abrir()
		{
			FileStream fs = null;
			try
			{
				// Abrir y lectura
				fs = new FileStream(sNombreFichero,FileMode.Open,FileAccess.Read);
				BinaryReader br = new BinaryReader(fs);
				
				// Formato
				string sFormato;
				// BinaryReader.ReadString reads the length-prefixed string that
				// BinaryWriter.Write(string) produced in Guardar.
				sFormato = br.ReadString();
				// Any other tag throws ExcepcionFormato, which gets its own catch and message. No
				// field is touched before this check.
				if (sFormato != "SRMv1.00") throw new ExcepcionFormato();

				// Each read must match Guardar's write in position and type: a bool, string or
				// Int32 read out of place shifts every later value.
				ciInforme.bPortada = br.ReadBoolean();
				ciInforme.bPortadaSubtitulo1 = br.ReadBoolean();
				ciInforme.sPortadaSubtitulo1 = br.ReadString();
				ciInforme.bPortadaSubtitulo2 = br.ReadBoolean();
				ciInforme.sPortadaSubtitulo2 = br.ReadString();
				ciInforme.bPortadaFecha = br.ReadBoolean(); 
				ciInforme.sPortadaFecha = br.ReadString();
				ciInforme.bPortadaImagen = br.ReadBoolean();
				ciInforme.sPortadaImagen = br.ReadString();
				ciInforme.iPortadaImagenAncho = br.ReadInt32();
				ciInforme.iPortadaImagenAlto = br.ReadInt32();
				ciInforme.bDatos = br.ReadBoolean();
				ciInforme.bDatosAutor = br.ReadBoolean();
				ciInforme.bDatosVersion = br.ReadBoolean();
				ciInforme.bDatosFecha = br.ReadBoolean();
				ciInforme.bDatosDescripcion = br.ReadBoolean();
				ciInforme.bDatosEnunciado = br.ReadBoolean();
				ciInforme.bDDiagrama = br.ReadBoolean();
				ciInforme.bDDescripcion = br.ReadBoolean();
				ciInforme.bDAtributos = br.ReadBoolean();
				ciInforme.bDPuntosInteres = br.ReadBoolean();
				ciInforme.bCUDiagrama = br.ReadBoolean();
				ciInforme.bCUDescripcion = br.ReadBoolean();
				ciInforme.bCUDocumentacion = br.ReadBoolean();
			}
			catch(ExcepcionFormato e)
			{
				if (fs != null) fs.Close();
				EscribirConsola("[Error] " + e.Message);
				MessageBox.Show("No se ha podido abrir el fichero de modelo de informe: el formato no es compatible con la aplicación","Generar informe",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			catch (Exception e)
			{
				if (fs != null) fs.Close();
				EscribirConsola("[Error] " + e.Message);
				MessageBox.Show("No se ha podido abrir el fichero de modelo de informe","Generar informe",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			fs.Close();

			return true;
		}

		/// <summary>
		/// FileMode.Create empties an existing file or creates a new one, and the settings are
		/// written straight into it.
		/// </summary>
		public override bool Guardar()
		{
			FileStream fs = null;
			try
			{			
				// Abrir y escritura
				fs = new FileStream(sNombreFichero,FileMode.Create,FileAccess.Write);
				BinaryWriter bw = new BinaryWriter(fs);
				
				// Formato
				bw.Write("SRMv1.00");				
				
				bw.Write(ciInforme.bPortada);
				bw.Write(ciInforme.bPortadaSubtitulo1);
				bw.Write(ciInforme.sPortadaSubtitulo1);
				bw.Write(ciInforme.bPortadaSubtitulo2);
				bw.Write(ciInforme.sPortadaSubtitulo2);
				bw.Write(ciInforme.bPortadaFecha); 
				bw.Write(ciInforme.sPortadaFecha);
				bw.Write(ciInforme.bPortadaImagen);
				bw.Write(ciInforme.sPortadaImagen);
				bw.Write(ciInforme.iPortadaImagenAncho);
				bw.Write(ciInforme.iPortadaImagenAlto);
				bw.Write(ciInforme.bDatos);
				bw.Write(ciInforme.bDatosAutor);
				bw.Write(ciInforme.bDatosVersion);
				bw.Write(ciInforme.bDatosFecha);
				bw.Write(ciInforme.bDatosDescripcion);
				bw.Write(ciInforme.bDatosEnunciado);
				bw.Write(ciInforme.bDDiagrama);
				bw.Write(ciInforme.bDDescripcion);
				bw.Write(ciInforme.bDAtributos);
				bw.Write(ciInforme.bDPuntosInteres);
				bw.Write(ciInforme.bCUDiagrama);
				bw.Write(ciInforme.bCUDescripcion);
				bw.Write(ciInforme.bCUDocumentacion);
				// Closing also flushes the BinaryWriter buffer, so a write error there is caught
				// too.
				fs.Close();
			}
			catch(Exception e)
			{
				// Close can throw again while flushing; the inner catch keeps that from skipping
				// the console entry and message below.
				try
				{
					if (fs != null) fs.Close();
				}
				catch {}
				EscribirConsola("[Error] " + e.Message);
				MessageBox.Show("No se ha podido guardar el fichero de modelo de informe","Generar informe",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the settings after a constructor or after Abrir has filled them.
		/// </summary>
		public ContenidoInforme getContenidoInforme()
		{
			return ciInforme;
		}
	}
}
