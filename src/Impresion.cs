/*
 * Draws text, images and model diagram elements onto one printed page through the Graphics of a
 * PrintPageEventArgs. A vertical cursor (iCursor) is moved by most drawing methods to just below
 * what they drew, so the caller can read it with getCursor and place the next item. Text methods
 * wrap by words, measuring with Graphics.MeasureString against the margin-bounds width. The
 * justified methods stop at CTE.LIMITE_PAGINA and return the text left over for another page.
 * Diagram methods often move or resize an element's Apariencia, draw it through Diagrama with pens
 * and brushes set by AsignarUtensilios, and then undo the change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SET
{
	/// <summary>
	/// Esta clase añade algunos métodos de impresión de gráficos con el objeto PrintDocument de .NET Framework
	/// </summary>
	public class Impresion
	{
        /// <summary>
        /// Project whose domain and use-case models supply the elements that are drawn and
        /// temporarily repositioned.
        /// </summary>
        private Proyecto pProyecto;
		/// <summary>
		/// Page event data. Horizontal positions are computed from MarginBounds.Width alone, and
		/// the caller's margin is passed as a plain x offset.
		/// </summary>
		private PrintPageEventArgs e;
		private	System.Drawing.Graphics dc;
		/// <summary>
		/// Y position just below the last drawn item. It is shared by all methods and is also the
		/// bound TextoJustificado tests against the page limit.
		/// </summary>
		private	int iCursor;

		/// <summary>
		/// The cursor starts at the top, so one instance matches one page's Graphics.
		/// </summary>
		public Impresion (Proyecto _Proyecto, PrintPageEventArgs _PrintPageEventArgs)
		{
            pProyecto = _Proyecto;
			e = _PrintPageEventArgs;
			dc = e.Graphics;
			iCursor = 0;
		}

        //==============================================================
		// Texto
		//==============================================================

		public void TextoIzquierda (string sTexto, Font fFuente, int iMargen, int iPosY)
		{
			string sTmp1, sTmp2;
			int iAncho, iTextoAncho, iLineas, i;
			int iPtr = 0;
			sTmp1 = "";
			
			// Usable width is the margin width less the left margin. iLineas is the ceiling of the
			// total text width over it: text 1250 wide with iAncho 500 gives 3, so the for-loop
			// draws 2 wrapped lines and the final DrawString draws the rest.
			iAncho = e.MarginBounds.Width - iMargen;
			iTextoAncho = (int)dc.MeasureString (sTexto, fFuente).Width;
			iLineas = (int)System.Math.Ceiling((decimal)iTextoAncho / (decimal)iAncho);

			for (i = 1; i < iLineas; i++)
			{
				sTmp2 = "";
				// Each pass drops the iPtr characters already taken, adds the pending word sTmp1
				// to the line sTmp2, and takes the next word as the new pending word. With no
				// space left, the whole remainder becomes the word. The loop ends when line plus
				// pending word would reach iAncho, so the pending word carries over to the next
				// line.
				do
				{
					sTexto = sTexto.Substring (iPtr);
					sTexto = sTexto.Trim();
					sTmp2 = sTmp2 + " " + sTmp1;
					iPtr = sTexto.IndexOf (' ');
					if (iPtr == -1)
					{
						iPtr = sTexto.Length;
					}
					sTmp1 = sTexto.Substring (0, iPtr);
				} while (dc.MeasureString (sTmp2 + " " + sTmp1, fFuente).Width < iAncho);

				sTmp2 = sTmp2.Trim();
				dc.DrawString (sTmp2, fFuente, Brushes.Black, iMargen, iPosY);
				// Lines are stacked by font height at x = iMargen.
				iPosY = iPosY + fFuente.Height;
			}
			// After the loop, sTexto still starts with the pending word in sTmp1, so it is drawn
			// whole as the last line.
			dc.DrawString (sTexto, fFuente, Brushes.Black, iMargen, iPosY);
			iCursor = iPosY + fFuente.Height;
		}

		/// <summary>
		/// Centres the text, wrapping while the remaining text is wider than the full margin width.
		/// It uses the same word-gathering loop as TextoIzquierda, and each finished line is
		/// centred on its own measured width.
		/// </summary>
		public void TextoCentrado (string sTexto, Font fFuente, int iPosY)
		{
			string sTmp1, sTmp2;
			int iAncho, iTextoAncho, iLineas, iEnter, iEspacio;
			int iPtr = 0;
			sTmp1 = "";
			
			iAncho = e.MarginBounds.Width;
			iTextoAncho = (int)dc.MeasureString (sTexto, fFuente).Width;
			iLineas = (int)System.Math.Ceiling((decimal)iTextoAncho / (decimal)iAncho);

			while (dc.MeasureString (sTexto, fFuente).Width > iAncho)
			{
				sTmp2 = "";
				do
				{
					sTexto = sTexto.Substring (iPtr);
					sTexto = sTexto.Trim();
					sTmp2 = sTmp2 + " " + sTmp1;
					iPtr = sTexto.IndexOf (' ');
					if (iPtr == -1)
					{
						iPtr = sTexto.Length;
					}
					sTmp1 = sTexto.Substring (0, iPtr);
				} while (dc.MeasureString (sTmp2 + " " + sTmp1, fFuente).Width < iAncho);

				sTmp2 = sTmp2.Trim();
				// A newline inside the gathered line splits it. Only the part before the newline
				// is drawn. The rest, from the newline on, goes back in front of the remaining
				// text with its leading '\n' and '\r' characters stripped. The pending word and
				// iPtr reset because that word is still at the start of sTexto. The y step is then
				// two font heights instead of one.
				iEnter = sTmp2.IndexOf ('\n');
				if(iEnter > -1) {
					sTexto = sTmp2.Substring(iEnter) + " " + sTexto;
					sTmp2 = sTmp2.Substring(0, iEnter);
					sTmp1 = "";
					iPtr = 0;
					while(sTexto.Length > 0 && (sTexto[0]=='\n' || sTexto[0]=='\r')) {
						sTexto = sTexto.Substring(1);
					}
				}

				iTextoAncho = (int)dc.MeasureString (sTmp2, fFuente).Width;
				iEspacio = (e.MarginBounds.Width - iTextoAncho) / 2;
				dc.DrawString (sTmp2, fFuente, Brushes.Black, iEspacio, iPosY);
				iPosY = iPosY + fFuente.Height * (iEnter>-1 ? 2 : 1);
			}
			// When iLineas is 1 the wrap loop never ran, so the first measurement of the whole
			// text still describes what is drawn.
			if(iLineas > 1)
			{
				iTextoAncho = (int)dc.MeasureString (sTexto, fFuente).Width;
			}

			// Centre offset: with a margin width of 600 and text 200 wide, x is 200.
			iEspacio = (e.MarginBounds.Width - iTextoAncho) / 2;
			dc.DrawString (sTexto, fFuente, Brushes.Black, iEspacio, iPosY);
			iCursor = iPosY + fFuente.Height;
		}

		
		/// <summary>
		/// Builds every line into the single string sTmp1 and draws it with one DrawString. Newline
		/// characters produce the line breaks. Whatever text does not fit before the page limit is
		/// returned. The limit test uses the instance cursor as it stands on entry, not iPosY.
		/// </summary>
		public string TextoJustificado (string sTexto, Font fFuente, int iMargen, int iPosY)
		{
			string sTmp1, sTmp2, sTmp3;
			int iAncho, iTextoAncho, i;
			int iPtr = 0;
			sTmp1 = "";
			sTmp2 = "";
			
			iAncho = e.MarginBounds.Width - iMargen;
			iTextoAncho = (int)dc.MeasureString (sTexto, fFuente).Width;

			while(iCursor < CTE.LIMITE_PAGINA)
			{
				// Text still wider than the line is cut into one justified line. Text that fits is
				// copied as it is in the else branch, which then ends the outer loop.
				if(dc.MeasureString (sTexto, fFuente).Width > iAncho)
				{
					sTmp3 = "";
					do
					{
						sTexto = sTexto.Substring (iPtr);
						sTexto = sTexto.Trim();
						sTmp3 = sTmp3 + " " + sTmp2;
						iPtr = sTexto.IndexOf (' ');
						if (iPtr == -1)
						{
							iPtr = sTexto.Length;
						}
						sTmp2 = sTexto.Substring (0, iPtr);
					} while (dc.MeasureString (sTmp3 + " " + sTmp2, fFuente).Width < iAncho);
					sTmp3 = sTmp3.Trim();
					i = 0;
					// Extra spaces are added one gap at a time, moving left to right and starting
					// again from the left, until the line reaches iAncho. A line with no space is
					// left as it is.
					while(sTmp3.IndexOf (' ') > -1 && dc.MeasureString (sTmp3, fFuente).Width < iAncho)
					{
						// Move i to the next space. Past the end it wraps to 0, so widening
						// restarts at the first gap.
						while(i < sTmp3.Length && sTmp3[i] != ' ')
						{
							i++;
						}
						if(i >= sTmp3.Length)
						{
							i = 0;
						}
						else
						{
							sTmp3 = sTmp3.Insert(i, " ");
							// Skipping two characters steps past the space just inserted and the
							// original one, so the next insertion goes to the following gap.
							i = i + 2;
						}
					}
					sTmp1 = sTmp1 + sTmp3 + '\n';
					// The cursor is recomputed from the number of lines built so far. For example,
					// 3 lines of height 20 from iPosY 100 put it at 160.
					int iSaltos = this.getSaltos(sTmp1);
					
					iCursor = iPosY + fFuente.Height*iSaltos;
				}
				else
				{
					// Copies one newline-ended segment at a time, adding one font height per
					// newline. A segment without a newline finishes the text and empties sTexto.
					while(iCursor < CTE.LIMITE_PAGINA)
					{
						int iEnter = sTexto.IndexOf ('\n');
						if(iEnter == -1)
						{
							sTmp1 += sTexto;
							sTexto = "";
							break;
						}

						sTmp1 += sTexto.Substring (0, iEnter+1);
						sTexto = sTexto.Substring (iEnter+1);
						iCursor += fFuente.Height;
					}

					break;
				}
			}
			dc.DrawString (sTmp1, fFuente, Brushes.Black, iMargen, iPosY);
			// An empty string means all of the text was placed on this page.
			return sTexto;
		}



		public string TextoJustificadoConTitulo (string sTitulo, string sTexto, Font fTitulo, Font fTexto, int iMargenTitulo, int iMargenGeneral, int iPosY)
		{
			// The title gets a trailing period and is drawn on the same baseline as the body's
			// first line, which starts right after it.
			sTitulo = sTitulo + '.';
			string sTmp3;
			string sTmp2 = "";
			int iAncho;
			int iLineas, i;
			int iTextoAncho;

			iAncho = e.MarginBounds.Width - iMargenGeneral;

			// iTextoAncho is the indent of the body's first line relative to iMargenGeneral: the
			// title margin plus the measured title width. iLineas is computed from the title and
			// body widths together.
			iTextoAncho = iMargenTitulo + (int)dc.MeasureString(sTitulo, fTitulo).Width;
			int iTotal = iTextoAncho + (int)dc.MeasureString(sTexto, fTexto).Width;
			
			iLineas = (int)System.Math.Ceiling((decimal)iTotal / (decimal)iAncho);

			if(iLineas > 1)
			{
				sTmp2 = "";
				sTmp3 = "";
				int iPtr = 0;

				do
				{
					// Same word gathering as elsewhere, but each candidate width includes the
					// title indent. The loop also stops when the body runs out.
					sTexto = sTexto.Substring (iPtr);
					sTexto = sTexto.Trim();
					sTmp2 = sTmp2 + " " + sTmp3;
					iPtr = sTexto.IndexOf (' ');
					if (iPtr == -1)
					{
						iPtr = sTexto.Length;
					}
					sTmp3 = sTexto.Substring (0, iPtr);
					iTotal = iTextoAncho + (int)dc.MeasureString (sTmp2 + " " + sTmp3, fTexto).Width;
				}while(iTotal < iAncho && sTexto != "");

				i = 0;
				// Pads gaps in the first line until it fills the width left beside the title,
				// using the same left-to-right scheme as TextoJustificado.
				while(sTmp2.Trim() != "" && dc.MeasureString (sTmp2, fTexto).Width < iAncho - iTextoAncho)
				{
					while(i < sTmp2.Length && sTmp2[i] != ' ')
					{
						i++;
					}
					if(i >= sTmp2.Length)
					{
						i = 0;
					}
					else
					{
						sTmp2 = sTmp2.Insert(i, " ");
						i = i + 2;
					}
				}
			}
			else
			{
				// Everything fits on one line, so the body is drawn unpadded.
				sTmp2 = sTexto;
			}
			// iAncho is reused here as an x coordinate: the title is drawn at general margin plus
			// title margin, and the body at general margin plus indent.
			iAncho = iMargenGeneral + iMargenTitulo;
			dc.DrawString (sTitulo, fTitulo, Brushes.Black, iAncho, iPosY);
			iAncho = iMargenGeneral + iTextoAncho;
			dc.DrawString (sTmp2, fTexto, Brushes.Black, iAncho, iPosY);
			// The cursor moves down by the title font height. When there is more than one line,
			// the rest of the body continues at that position through TextoJustificado, and what
			// does not fit above the page limit is returned, as TextoJustificado does.
			iCursor = iPosY + fTitulo.Height;
			if(iLineas > 1)
				return this.TextoJustificado(sTexto, fTexto, iMargenGeneral, iCursor);
			return "";
		}


		public void TextoCentradoCabeza (string sTexto, Font fFuente)
		{
			// Centred at y = 0 of the page Graphics. The cursor is not moved.
			int iTextoAncho = (int)dc.MeasureString (sTexto, fFuente).Width;
			int iTextoX = (e.MarginBounds.Width - iTextoAncho) / 2;
			dc.DrawString (sTexto, fFuente, System.Drawing.Brushes.Black, iTextoX, 0);
		}

		
		public void TextoCentradoPie (string sTexto, Font fFuente)
		{
			int iTextoAncho = (int)dc.MeasureString (sTexto, fFuente).Width;
			int iTextoX = (e.MarginBounds.Width - iTextoAncho) / 2;
			// The footer sits one font height above the margin-bounds height. The cursor is not
			// moved.
			int iTextoY = e.MarginBounds.Height - fFuente.Height;
			dc.DrawString (sTexto, fFuente, System.Drawing.Brushes.Black, iTextoX, iTextoY);
		}


		//==============================================================
		// Imágenes
		//==============================================================

		
		public void ImagenCentrada (string sFichero, int iAncho, int iAlto, int iPosY)
		{
			// The cursor is set before loading, so an unreadable file leaves it at iPosY with
			// nothing drawn.
			iCursor = iPosY;
			Image original;
			try
			{
				original = new System.Drawing.Bitmap (sFichero);
			}
			catch
			{
				return;
			}

			// The whole source image is stretched to exactly iAncho by iAlto with bicubic
			// interpolation, without keeping its aspect ratio. It is drawn centred in the margin
			// width.
			System.Drawing.Image miniatura = new Bitmap (iAncho, iAlto);
			Graphics gr = Graphics.FromImage(miniatura);

			gr.InterpolationMode = InterpolationMode.HighQualityBicubic;

			gr.DrawImage(original, new Rectangle (0, 0, iAncho, iAlto), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel);

			gr.Dispose();
			original.Dispose();
			int iImagenX = (e.MarginBounds.Width - iAncho) / 2;

			dc.DrawImage (miniatura, iImagenX, iPosY);
			miniatura.Dispose();
			// The cursor ends at iPosY + iAlto.
			iCursor += iAlto;
		}

        //==============================================================
        // Diagramas
        //==============================================================

		public void DiagramaDominio ()
		{
			// Rotating by 270 degrees and translating turns the page for a landscape drawing.
			// Scaling maps the project canvas (getLienzoX, getLienzoY) onto a fixed 1039 by 735
			// area. These transforms stay on dc for any later drawing on this page, and the cursor
			// is not moved.
			dc.RotateTransform(270);
			dc.TranslateTransform(-1084, 0);
			dc.ScaleTransform (1039f / pProyecto.getLienzoX (), 735f / pProyecto.getLienzoY ());
			SET.Diagrama.DibujarDominio (dc, false, pProyecto);
		}

        public void DiagramaCasosUso(int iIDSubsistema)
		{
            // Every use case is drawn 2 units wider, and the widths are put back after
            // DibujarCasosUso.
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
            {
                Dibujado d = pProyecto.Modelo_CasosUso.CasosUso[i].Apariencia;
                d.setTamX(d.getTamX() + 2);
            }
            SET.Diagrama.DibujarCasosUso(dc, false, pProyecto, iIDSubsistema);
            for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumCasosUso(); i++)
            {
                Dibujado d = pProyecto.Modelo_CasosUso.CasosUso[i].Apariencia;
                d.setTamX(d.getTamX() - 2);
            }
        }

		public void Dominio_ClaseCentrada (int iIDClase, int iPosY)
		{
			// An out-of-range id returns without drawing or moving the cursor.
			if (iIDClase >= pProyecto.Modelo_Dominio.getNumClases() || iIDClase < 0) return;
			Dibujado d = pProyecto.Modelo_Dominio.Clases[iIDClase].Apariencia;
			int iPosX = (e.MarginBounds.Width - d.getTamX()) / 2;
			int iPosXOld = d.getPosX(), iPosYOld = d.getPosY();

			// The class box is moved to the centred x and iPosY and drawn 4 units taller. Its old
			// position and height are then restored, and the cursor is placed below the restored
			// height.
			d.setPos (iPosX, iPosY);
			d.setTamY(d.getTamY() + 4);
			Diagrama.AsignarUtensilios (new Pen (Global.cConfig.cDClaseNormal,1),
										new Pen (Global.cConfig.cDClaseSeleccion,1),
										new SolidBrush (Global.cConfig.cDTexto),
										new SolidBrush (Global.cConfig.cDClaseSeleccion),
										new SolidBrush (Global.cConfig.cDClaseRelleno));
			Diagrama.DibujarDominio_Clase (dc, pProyecto, iIDClase);
			Diagrama.LiberarUtensilios ();

			d.setPos (iPosXOld, iPosYOld);
			d.setTamY(d.getTamY() - 4);
			iCursor = iPosY+ d.getTamY();
			
		}


		public void Dominio_PuntoInteres (int iIDPunto, int iPosY)
		{
			if (iIDPunto >= pProyecto.Modelo_Dominio.getNumPuntosInteres() || iIDPunto < 0) return;
			// Starting values are the integer extremes, so the first class sets the bounding box
			// of the point's classes.
			int MaxX = int.MinValue, MinX = int.MaxValue, MaxY = int.MinValue, MinY = int.MaxValue;
			int i, iClases, j, k, l, iPosX;
			

			Clase c;
			RelacionClase rc;
			RelacionClaseNaria rn;

			iClases = pProyecto.Modelo_Dominio.PuntosInteres[iIDPunto].getNumClases();
			int[] Clases = new int[iClases];
			for(i = 0; i < iClases; i++)
			{
				c = pProyecto.Modelo_Dominio.Clases[pProyecto.Modelo_Dominio.PuntosInteres[iIDPunto].getIDClase(i)];
				Clases[i] = c.getID();

				if(c.Apariencia.getPosX() < MinX)
					MinX = c.Apariencia.getPosX();
				if(c.Apariencia.getPosX() + c.Apariencia.getTamX() > MaxX)
					MaxX = c.Apariencia.getPosX() + c.Apariencia.getTamX();	
				if(c.Apariencia.getPosY() < MinY)
					MinY = c.Apariencia.getPosY();
				if(c.Apariencia.getPosY() + c.Apariencia.getTamY() > MaxY)
					MaxY = c.Apariencia.getPosY() + c.Apariencia.getTamY();
			}

			int iNumRelaciones = 0;
			// An n-ary relation is kept when at least two of its branches come from classes in
			// this point. This applies only to branches whose B end is an n-ary relation.
			int[] Relaciones = new int [pProyecto.Modelo_Dominio.getNumRelacionesNarias()];

			for(i = 0; i < pProyecto.Modelo_Dominio.getNumRelacionesNarias(); i++)
			{
				rn = pProyecto.Modelo_Dominio.RelacionesNarias[i];
				int iContador = 0;
				// For each branch of this n-ary relation, count the classes of the point that
				// match its A end.
				for(j = 0; j < rn.getN(); j++)
				{
					rc = pProyecto.Modelo_Dominio.Relaciones[rn.getIDRelacion(j)];
					if(rc.getTipoElementoB () == CTE.EM_RELACIONNARIA)
					{
						for(k = 0; k < iClases; k++)
						{
							if(Clases[k] == rc.getIDClaseA ())
							{
								iContador ++;
							}
						}
					}
				}

				if(iContador > 1)
					Relaciones[iNumRelaciones++] = i;
			}

			int iNumRelacionesClase = 0;
			int[] RelacionesClase = new int [pProyecto.Modelo_Dominio.getNumRelaciones()];

			for(i = 0; i < pProyecto.Modelo_Dominio.getNumRelaciones(); i++)
			{
				rc = pProyecto.Modelo_Dominio.Relaciones[i];
				// CTE.EM_CLASE links two classes and is kept only if both ends are in the point. Any
				// other type is kept when its B end is one of the n-ary relations selected above.
				if(rc.getTipoElementoB () == CTE.EM_CLASE)
				{
					if(pProyecto.Modelo_Dominio.ClaseEnPunto(iIDPunto, rc.getIDClaseA()) && pProyecto.Modelo_Dominio.ClaseEnPunto(iIDPunto, rc.getIDClaseB()))
					{
						RelacionesClase[iNumRelacionesClase++] = rc.getID();
					}
				}
				else
				{
					for(j = 0; j < iNumRelaciones; j++)
					{
						if(rc.getIDClaseB () == Relaciones[j] && pProyecto.Modelo_Dominio.ClaseEnPunto(iIDPunto, rc.getIDClaseA()))
						{
							RelacionesClase[iNumRelacionesClase++] = rc.getID();
						}
					}
				}
			}

			

			
			// DIBUJAR RELACIONES SIMPLES
			iPosX = (e.MarginBounds.Width - (MaxX-MinX))/2;

			// Every element is shifted by (-MinX+iPosX, -MinY+iPosY), which puts the bounding
			// box's top-left at (iPosX, iPosY). For example, MinX 300 and MaxX 700 on a 600-wide
			// margin give iPosX 100 and an x shift of -200. A relation's position, its Tam values
			// and each inflection point are all shifted by these offsets.
			Diagrama.AsignarUtensilios (new Pen (Global.cConfig.cDRelacionNormal,1),
				new Pen (Global.cConfig.cDRelacionSeleccion,2),
				new SolidBrush (Global.cConfig.cDTexto), new SolidBrush (Global.cConfig.cDRelacionSeleccion));
			for(i = 0; i < iNumRelacionesClase; i++)
			{
				rc = pProyecto.Modelo_Dominio.Relaciones[RelacionesClase[i]];
				rc.Apariencia.Mover (-MinX+iPosX, -MinY+iPosY);
				rc.Apariencia.setTam(rc.Apariencia.getTamX() - MinX + iPosX, rc.Apariencia.getTamY() - MinY + iPosY);
				l = rc.Apariencia.getNumInflexiones();
				for(j = 0; j < l; j++)
				{
					rc.Apariencia.setInflexion(j, rc.Apariencia.getInflexionX(j) - MinX + iPosX, rc.Apariencia.getInflexionY(j) - MinY + iPosY);
				}
				Diagrama.DibujarDominio_Relacion (dc, pProyecto, RelacionesClase[i]);
			}
			Diagrama.LiberarUtensilios ();

			// DIBUJAR RELACIONES NARIAS
			Diagrama.AsignarUtensilios (new Pen (Global.cConfig.cDRelacionNariaNormal,1),
				new Pen (Global.cConfig.cDRelacionNariaSeleccion,2),
				new SolidBrush (Global.cConfig.cDTexto),
				new SolidBrush (Global.cConfig.cDRelacionNariaSeleccion),
				new SolidBrush (Global.cConfig.cDRelacionNariaRelleno));	
			// Each n-ary relation is shifted, drawn and moved back straight away.
			for(i = 0; i < iNumRelaciones; i++)
			{
				rn = pProyecto.Modelo_Dominio.RelacionesNarias[Relaciones[i]];
				rn.Apariencia.Mover(-MinX+iPosX, -MinY+iPosY);
				Diagrama.DibujarDominio_RelacionNaria (dc, pProyecto, Relaciones[i]);
				rn.Apariencia.Mover(MinX-iPosX, MinY-iPosY);
			}
			Diagrama.LiberarUtensilios ();

			// DIBUJAR CLASES
			Diagrama.AsignarUtensilios (new Pen (Global.cConfig.cDClaseNormal,1),
										new Pen (Global.cConfig.cDClaseSeleccion,1),
										new SolidBrush (Global.cConfig.cDTexto),
										new SolidBrush (Global.cConfig.cDClaseSeleccion),
										new SolidBrush (Global.cConfig.cDClaseRelleno));
			// Classes are drawn after the relations, so they appear on top of the lines.
			for(i = 0; i < iClases; i++)
			{
				c = pProyecto.Modelo_Dominio.Clases[Clases[i]];
				c.Apariencia.Mover (-MinX+iPosX, -MinY+iPosY);
				Diagrama.DibujarDominio_Clase (dc, pProyecto, Clases[i]);
				c.Apariencia.Mover (MinX - iPosX, MinY - iPosY);
			}
			Diagrama.LiberarUtensilios ();

			// The simple relations stay shifted until the classes are drawn. Here the opposite
			// offsets are applied to the same position, Tam values and inflection points.
			for(i = 0; i < iNumRelacionesClase; i++)
			{
				rc = pProyecto.Modelo_Dominio.Relaciones[RelacionesClase[i]];
				rc.Apariencia.Mover (MinX - iPosX, MinY - iPosY);
				rc.Apariencia.setTam(rc.Apariencia.getTamX() + MinX - iPosX, rc.Apariencia.getTamY() + MinY - iPosY);
				l = rc.Apariencia.getNumInflexiones();
				for(j = 0; j < l; j++)
				{
					rc.Apariencia.setInflexion(j, rc.Apariencia.getInflexionX(j) + MinX - iPosX, rc.Apariencia.getInflexionY(j) + MinY - iPosY);
				}
			}
			// The cursor drops by the height of the bounding box.
			iCursor = iPosY + (MaxY-MinY);
		}

		public void CasosUso_ActorCentrado (int iIDActor, int iPosY)
		{
			// Same centring and restoring as Dominio_ClaseCentrada. The cursor advances by a fixed
			// 100 instead of the actor's height.
			if (iIDActor >= pProyecto.Modelo_CasosUso.getNumActores() || iIDActor < 0) return;
			Dibujado a = pProyecto.Modelo_CasosUso.Actores[iIDActor].Apariencia;
			int iPosX = (e.MarginBounds.Width - a.getTamX()) / 2;
			int iPosXOld = a.getPosX(), iPosYOld = a.getPosY();

			a.setPos (iPosX, iPosY);
			Diagrama.AsignarUtensilios (new Pen (Global.cConfig.cCUActorNormal ,1),
										new Pen (Global.cConfig.cCUActorSeleccion,1),
										new SolidBrush (Global.cConfig.cCUTexto),
										new SolidBrush (Global.cConfig.cCUActorSeleccion),
										new SolidBrush (Global.cConfig.cCUActorRelleno));
			Diagrama.DibujarCasosUso_Actor (dc, pProyecto, iIDActor);
			Diagrama.LiberarUtensilios ();

			a.setPos (iPosXOld, iPosYOld);
			iCursor = iPosY+100;
		}



		public void CasosUso_CasoUsoCentrado (int iIDCasoUso, int iPosY)
		{
			// The use case is centred and drawn 2 units wider, matching DiagramaCasosUso. Its
			// position and width are then restored.
			if (iIDCasoUso >= pProyecto.Modelo_CasosUso.getNumCasosUso() || iIDCasoUso < 0) return;
			Dibujado d = pProyecto.Modelo_CasosUso.CasosUso[iIDCasoUso].Apariencia;
			int iPosX = (e.MarginBounds.Width - d.getTamX()) / 2;
			int iPosXOld = d.getPosX(), iPosYOld = d.getPosY();

			d.setPos (iPosX, iPosY);
            d.setTamX(d.getTamX() + 2);
			Diagrama.AsignarUtensilios (new Pen (Global.cConfig.cCUCasoUsoNormal,1),
                                        new Pen (Global.cConfig.cCUCasoUsoSeleccion,1),
										new SolidBrush (Global.cConfig.cCUTexto),
										new SolidBrush (Global.cConfig.cCUCasoUsoSeleccion),
                                        new SolidBrush (Global.cConfig.cCUCasoUsoRelleno));
			Diagrama.DibujarCasosUso_CasoUso (dc, pProyecto, iIDCasoUso);
			Diagrama.LiberarUtensilios ();

			d.setPos (iPosXOld, iPosYOld);
            d.setTamX(d.getTamX() - 2);
			iCursor = iPosY+ d.getTamY();
			
		}

		public void ResetCursor ()
		{
			// pone el cursor de impresio al principio de página
			iCursor = 0;
		}


		public void AvanzarCursor (int iAvance)
		{
			// avanzar el cursor de impresio al la posicion
			iCursor += iAvance;
		}


		public int getCursor ()
		{
			// devuelve la posicion del cursor de impresion
			return iCursor;
		}

		/// <summary>
		/// Counts '\n' characters: "a\nb\n" gives 2. TextoJustificado uses this count to place the
		/// cursor.
		/// </summary>
		private int getSaltos (string sCadena)
		{
			int i, iSaltos = 0;

			for(i = 0; i < sCadena.Length; i ++)
			{
				if(sCadena[i] == '\n')
					iSaltos++;
			}
			return iSaltos;
		}

		public void setCursor (int Cursor)
		{
			// Establece la posicion del cursor de impresion
			iCursor = Cursor;
		}
	}
}
