using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

namespace SET
{
	public partial class frmPrincipal : System.Windows.Forms.Form
	{
		// Eventos del diagrama
		private void DiagramaBotonPulsado(MouseButtons mbBoton, int iRatonX, int iRatonY)
		{
            Recta rAux;
            double dAux;
			
			// Reajustar la coordenada teniendo en cuenta el zoom
			iRatonX = (int)(iRatonX / Diagrama.getZoom());
			iRatonY = (int)(iRatonY / Diagrama.getZoom());
			
			// Guardar coordenadas
			iDiagramaClickX = iRatonX;
			// These become the reference point that DiagramaMovimientoRaton subtracts from to get
			// the drag increment, so they must hold the unzoomed coordinates.
			iDiagramaClickY = iRatonY;
			
			// Se ha pulsado el botón izquierdo
			if (mbBoton == MouseButtons.Left) bDiagramaClick = true;
			
			// Elevar el árbol para que reciba los eventos del teclado
			tvModelo.Focus();
			
			//
			// Determinar en qué elemento se ha pulsado
			//
			int i, j, Sup, Inf, SupY, InfY, PosX, PosY;
			Dibujado dAparienciaAux;
			DibujadoRelacion drAparienciaAux;
			
			// Model 0 is the domain diagram; any other value is treated as the use-case diagram.
			// The searches run in priority order, and the first hit returns, so classes win over
			// relations, and relations win over n-ary relations.
			if (Global.iModeloActual == CTE.MODELO_DOMINIO) {
				// Buscar entre los cuadrados de la clase
				for (i = 0; i < pProyecto.Modelo_Dominio.getNumClases(); i++) {
					dAparienciaAux = pProyecto.Modelo_Dominio.Clases[i].Apariencia;
					if ((dAparienciaAux.getPosX() <= iDiagramaClickX)
						 && (dAparienciaAux.getPosY() <= iDiagramaClickY)
						 && (dAparienciaAux.getTamX() + dAparienciaAux.getPosX() >= iDiagramaClickX)
						 && (dAparienciaAux.getTamY() + dAparienciaAux.getPosY() >= iDiagramaClickY)){
						// Comprobar si se ha seleccionado un elemento nuevo
						if (Global.iTipoSeleccionado != CTE.EM_CLASE || Global.iIDSeleccionado != i) {
							// A click on the class that owns the currently selected attribute
							// (type 3, with iIDClase as the class) is not treated as a new
							// selection. It falls through to attribute picking instead.
							if (Global.iTipoSeleccionado != CTE.EM_ATRIBUTO || Global.iIDClase != i) {
								Seleccionar(CTE.EM_CLASE, i);
								pDiagrama.Refresh();
								ActualizarPropiedades();
								return;
							}
						}
						// Ya estaba seleccionado, comprobar si se quiere seleccionar un atributo
						Sup = Inf = pProyecto.Modelo_Dominio.Clases[(Global.iTipoSeleccionado == CTE.EM_CLASE ? Global.iIDSeleccionado : Global.iIDClase)].getNumAtributos(); // Número de atributos
						// A class with no attributes stays selected as it is; the do/while below
						// would otherwise test one row that does not exist.
						if (Inf == 0) return;
						
						// iIDClase is set before Seleccionar(CTE.EM_ATRIBUTO, j), so the attribute index j is
						// always paired with the class that was clicked.
						Global.iIDClase = i;
						j = 0;
						// Attribute rows start below the title font height plus a 12-unit margin,
						// and each row is one text-font height tall. With a title height of 16 and
						// a text height of 13, row 0 covers PosY+28 to PosY+41.
						Sup = dAparienciaAux.getPosY() + Global.cConfig.fDTitulo.Height + 12;
						do {
							if (iDiagramaClickY >= Sup && iDiagramaClickY <= Sup + Global.cConfig.fDTexto.Height) {
								Seleccionar(CTE.EM_ATRIBUTO, j);
								break;
							}
							j++;
							Sup += Global.cConfig.fDTexto.Height;
						} while (j < Inf);
						// A click inside the box but outside every attribute row, such as on the
						// title, falls back to selecting the whole class.
						if (j >= Inf) Seleccionar(CTE.EM_CLASE, i);
						
						pDiagrama.Refresh();
						ActualizarPropiedades();
						return;
					}
				}
				
				// Buscar entre las relaciones
				for (i = 0; i < pProyecto.Modelo_Dominio.getNumRelaciones(); i++) {
					drAparienciaAux = pProyecto.Modelo_Dominio.Relaciones[i].Apariencia;
					int iInflexiones = drAparienciaAux.getNumInflexiones();
					
					j = 0;
					// Cleared for every relation so that a stale bend index from an earlier
					// selection never drives MoverInflexion while a drag is in progress.
					Global.iIDInflexion = -1;
					while (j < iInflexiones) {
						// A bend point is hit within a 3-unit square radius. It is tested before
						// the line's bounding box, so a bend can be grabbed even where it overlaps
						// the line.
						if (System.Math.Abs(drAparienciaAux.getInflexionX(j) - iDiagramaClickX) < 4 && System.Math.Abs(drAparienciaAux.getInflexionY(j) - iDiagramaClickY) < 4) {
							Seleccionar(CTE.EM_RELACION, i);
							Global.iIDInflexion = j;
							
							pDiagrama.Refresh();
							ActualizarPropiedades();
							return;
						}
						j++;
					}
					
					// For a relation's Apariencia, PosX/PosY and TamX/TamY hold the two endpoints,
					// not a position and a size. Inf and Sup are their ordered minimum and
					// maximum.
					if ((drAparienciaAux.getPosX() < drAparienciaAux.getTamX())) { Inf = drAparienciaAux.getPosX(); Sup = drAparienciaAux.getTamX(); }
					else { Inf = drAparienciaAux.getTamX(); Sup = drAparienciaAux.getPosX(); }
					if ((drAparienciaAux.getPosY() < drAparienciaAux.getTamY())) { InfY = drAparienciaAux.getPosY(); SupY = drAparienciaAux.getTamY(); }
					else { InfY = drAparienciaAux.getTamY(); SupY = drAparienciaAux.getPosY(); }
					// A nearly vertical line has an almost zero-width box, so it is widened by 10
					// on each side. Only one axis is padded; the else-if skips Y whenever X was
					// padded.
					if (Sup - Inf < 10) { Inf -= 10; Sup += 10; }
					else if (SupY - InfY < 10) { InfY -= 10; SupY += 10; }
					
					j = 0;
					while (j < iInflexiones) {
						// The box grows to take in every bend point, so a click anywhere in the
						// rectangle that holds the whole polyline selects the relation, not only
						// clicks near the segments.
						if (drAparienciaAux.getInflexionX(j) < Inf) Inf = drAparienciaAux.getInflexionX(j);
						else if (drAparienciaAux.getInflexionX(j) > Sup) Sup = drAparienciaAux.getInflexionX(j);
						if (drAparienciaAux.getInflexionY(j) < InfY) InfY = drAparienciaAux.getInflexionY(j);
						else if (drAparienciaAux.getInflexionY(j) > SupY) SupY = drAparienciaAux.getInflexionY(j);
						j++;
					}
					
					if ((iDiagramaClickX >= Inf && iDiagramaClickY >= InfY)
						 && (iDiagramaClickX <= Sup && iDiagramaClickY <= SupY)){
						Seleccionar(CTE.EM_RELACION, i);
						
						pDiagrama.Refresh();
						ActualizarPropiedades();
						return;
					}
				}
				
				// Buscar entre las relaciones n-arias
				for (i = 0; i < pProyecto.Modelo_Dominio.getNumRelacionesNarias(); i++) {
					dAparienciaAux = pProyecto.Modelo_Dominio.RelacionesNarias[i].Apariencia;
					// An n-ary relation symbol is hit-tested as a fixed 40x40 square from its
					// position, whatever the Tam values are.
					if ((dAparienciaAux.getPosX() <= iDiagramaClickX)
						 && (dAparienciaAux.getPosY() <= iDiagramaClickY)
						 && (dAparienciaAux.getPosX() + 40 >= iDiagramaClickX)
						 && (dAparienciaAux.getPosY() + 40 >= iDiagramaClickY)){
						Seleccionar(CTE.EM_RELACIONNARIA, i);
						pDiagrama.Refresh();
						ActualizarPropiedades();
						return;
					}
				}
			}
			else {
				// Buscar entre los actores
				for (i = 0; i < pProyecto.Modelo_CasosUso.getNumActores(); i++) {
					// Only elements in the package currently shown can be hit; elements of other
					// packages share the same coordinate space.
					if (pProyecto.Modelo_CasosUso.Actores[i].getPaquete() == Global.iIDPaquete) {
						dAparienciaAux = pProyecto.Modelo_CasosUso.Actores[i].Apariencia;
						// An actor's position is its centre, and the hit box is 40 wide and 50
						// tall around that point.
						if ((dAparienciaAux.getPosX() - 20 <= iDiagramaClickX)
							 && (dAparienciaAux.getPosY() - 25 <= iDiagramaClickY)
							 && (dAparienciaAux.getPosX() + 20 >= iDiagramaClickX)
							 && (dAparienciaAux.getPosY() + 25 >= iDiagramaClickY)){
							Seleccionar(CTE.EM_ACTOR, i);
							pDiagrama.Refresh();
							ActualizarPropiedades();
							return;
						}
					}
				}
				// Buscar entre los casos de uso
				for (i = 0; i < pProyecto.Modelo_CasosUso.getNumCasosUso(); i++) {
					if (pProyecto.Modelo_CasosUso.CasosUso[i].getPaquete() == Global.iIDPaquete) {
						dAparienciaAux = pProyecto.Modelo_CasosUso.CasosUso[i].Apariencia;						
						// Use-case positions are relative to their package, so the package origin
						// is added here. In this block Sup and Inf hold the absolute X and Y, not
						// bounds.
						Sup = dAparienciaAux.getPosX() + pProyecto.Modelo_CasosUso.Paquetes[Global.iIDPaquete].Apariencia.getPosX();
						Inf = dAparienciaAux.getPosY() + pProyecto.Modelo_CasosUso.Paquetes[Global.iIDPaquete].Apariencia.getPosY();
						
						if ((Sup <= iDiagramaClickX)
							 && (Inf <= iDiagramaClickY)
							 && (dAparienciaAux.getTamX() + Sup >= iDiagramaClickX)
							 && (dAparienciaAux.getTamY() + Inf >= iDiagramaClickY)){
							Seleccionar(CTE.EM_CASOUSO, i);
							pDiagrama.Refresh();
							ActualizarPropiedades();
							return;
						}
					}
				}

				// Buscar entre las relaciones
				dAparienciaAux = pProyecto.Modelo_CasosUso.Paquetes[Global.iIDPaquete].Apariencia;
				for (i = 0; i < pProyecto.Modelo_CasosUso.getNumRelaciones(); i++) {
					// A relation belongs to this package when its A end does. A type of 5 means
					// the A end indexes Actores; any other type means it indexes CasosUso.
					if (((pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoA() == CTE.EM_ACTOR) && (pProyecto.Modelo_CasosUso.Actores[pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoA()].getPaquete() == Global.iIDPaquete))
						 || ((pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoA() != CTE.EM_ACTOR) && (pProyecto.Modelo_CasosUso.CasosUso[pProyecto.Modelo_CasosUso.Relaciones[i].getIDElementoA()].getPaquete() == Global.iIDPaquete))) {
						
						drAparienciaAux = pProyecto.Modelo_CasosUso.Relaciones[i].Apariencia;
					
						// dAparienciaAux is the package box here. Relations whose A end is a use
						// case (type 6) are only hit-tested inside the box, using coordinates
						// relative to the package. All others are tested only outside it, in
						// absolute coordinates.
						if ((dAparienciaAux.getPosX() <= iDiagramaClickX)
							 && (dAparienciaAux.getPosY() <= iDiagramaClickY)
							 && (dAparienciaAux.getTamX() + dAparienciaAux.getPosX() >= iDiagramaClickX)
							 && (dAparienciaAux.getTamY() + dAparienciaAux.getPosY() >= iDiagramaClickY)) {
							
							if (pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoA() == CTE.EM_CASOUSO) {
								if ((drAparienciaAux.getPosX() < drAparienciaAux.getTamX())) { Inf = drAparienciaAux.getPosX(); Sup = drAparienciaAux.getTamX(); }
								else if ((drAparienciaAux.getPosX() > drAparienciaAux.getTamX())) { Inf = drAparienciaAux.getTamX(); Sup = drAparienciaAux.getPosX(); }
								else { Inf = drAparienciaAux.getPosX() - 4; Sup = drAparienciaAux.getPosX() + 4; }
								if ((drAparienciaAux.getPosY() < drAparienciaAux.getTamY())) { InfY = drAparienciaAux.getPosY(); SupY = drAparienciaAux.getTamY(); }
								else if ((drAparienciaAux.getPosY() > drAparienciaAux.getTamY())) { InfY = drAparienciaAux.getTamY(); SupY = drAparienciaAux.getPosY(); }
								else { InfY = drAparienciaAux.getPosY() - 4; SupY = drAparienciaAux.getPosY() + 4; }

								// Endpoints of type-6 relations are stored relative to the
								// package, so the click is converted to the same frame before the
								// comparison.
								PosX = iDiagramaClickX - dAparienciaAux.getPosX();
								PosY = iDiagramaClickY - dAparienciaAux.getPosY();																

								if ((PosX >= Inf && PosY >= InfY) && (PosX <= Sup && PosY <= SupY)) {
									Seleccionar(CTE.EM_RELACION, i);
									
									pDiagrama.Refresh();
									ActualizarPropiedades();
									return;
								}
							}
						}
						else {
							if (pProyecto.Modelo_CasosUso.Relaciones[i].getTipoElementoA() != CTE.EM_CASOUSO) {
								if ((drAparienciaAux.getPosX() < drAparienciaAux.getTamX())) { Inf = drAparienciaAux.getPosX(); Sup = drAparienciaAux.getTamX(); }
								else { Inf = drAparienciaAux.getTamX(); Sup = drAparienciaAux.getPosX(); }
								if (Sup - Inf < 10) { Inf -= 10; Sup += 10; }
							
								// The X range only pre-filters; the real test is a perpendicular
								// distance below 10 from the line through the endpoints.
								if ((iDiagramaClickX > Inf && iDiagramaClickX < Sup)) {
									rAux = new Recta(drAparienciaAux.getPosX(), drAparienciaAux.getPosY(), drAparienciaAux.getTamX(), drAparienciaAux.getTamY());
									dAux = rAux.getDistancia(iDiagramaClickX, iDiagramaClickY);
									if (dAux < 10) {
										Seleccionar(CTE.EM_RELACION, i);
										pDiagrama.Refresh();
										ActualizarPropiedades();
										return;
									}
								}
							}
						}
					}
				}
				
				// Se ha pulsado en la caja del paquete (si ninguno de los anteriores)
				if ((dAparienciaAux.getPosX() <= iDiagramaClickX)
					 && (dAparienciaAux.getPosY() <= iDiagramaClickY)
					 && (dAparienciaAux.getTamX() + dAparienciaAux.getPosX() >= iDiagramaClickX)
					 && (dAparienciaAux.getTamY() + dAparienciaAux.getPosY() >= iDiagramaClickY)){
					// Reached only when nothing inside the package matched, so elements always
					// take precedence over their container.
					Seleccionar(CTE.EM_PAQUETE, Global.iIDPaquete);
					
					pDiagrama.Refresh();
					ActualizarPropiedades();
					return;
				}
			}

			// No se ha pulsado ningún elemento
			Seleccionar(CTE.EM_MODELO, -1);
			
			pDiagrama.Refresh();
			ActualizarPropiedades();
		}

		private void DiagramaMovimientoRaton(int iRatonX, int iRatonY)
		{
			Dibujado dAparienciaAux = null;
			DibujadoRelacion drAparienciaAux = null;
			
			// The status bar shows raw screen coordinates before the zoom is removed.
			tssInfo.Text = "(" + iRatonX + ", " + iRatonY + ")";
			
			// Si no se está pulsando un elemento no hay que mover nada
			if (bDiagramaClick == false || Global.iIDSeleccionado == -1) return;

			// Reajustar la coordenada teniendo en cuenta el zoom
			iRatonX = (int)(iRatonX / Diagrama.getZoom());
			// Unzoomed in the same way as in DiagramaBotonPulsado, so the increments below are in
			// diagram units.
			iRatonY = (int)(iRatonY / Diagrama.getZoom());
			
			// Dar los incrementos de movimiento
			int IncX =  iRatonX - iDiagramaClickX;
			// The increment is taken from the previous mouse position, not from the press point,
			// so each move event applies only the delta since the last event.
			int IncY =  iRatonY - iDiagramaClickY;
			
			// Actualizar última coordenada
			iDiagramaClickX = iRatonX;
			// The reference point is updated before the switch, so even events that return early
			// still consume their delta.
			iDiagramaClickY = iRatonY;
			
			// Seleccionar el elemento a mover
			switch (Global.iTipoSeleccionado) {
				case CTE.EM_CLASE: dAparienciaAux = pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].Apariencia; break;
				case CTE.EM_RELACION:
					// Use-case relations cannot be dragged; only domain relations, and only their
					// bend points, can move.
					if (Global.iModeloActual == CTE.MODELO_DOMINIO) drAparienciaAux = pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].Apariencia;
					else return;
					break;
				case CTE.EM_ACTOR: dAparienciaAux = pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado].Apariencia; break;
				case CTE.EM_CASOUSO: dAparienciaAux = pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].Apariencia; break;
				case CTE.EM_PAQUETE: dAparienciaAux = pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado].Apariencia; break;
				case CTE.EM_RELACIONNARIA: dAparienciaAux = pProyecto.Modelo_Dominio.RelacionesNarias[Global.iIDSeleccionado].Apariencia; break;
				case CTE.EM_ATRIBUTO: return;
				default: return;
			}
			
			// Ver si hay que mover la inflexión de una relación
			if (Global.iIDInflexion > -1) {
				// drAparienciaAux is only set for case 4. This relies on iIDInflexion staying
				// above -1 only while a relation is selected.
				drAparienciaAux.MoverInflexion(Global.iIDInflexion, IncX, IncY);
				Diagrama.CalcularLineaRelacion(pProyecto, Global.iIDSeleccionado);
				pDiagrama.Refresh();
				return;
			}
			
			// Ver si hay que mover el elemento seleccionado
			if (dAparienciaAux != null) {
				dAparienciaAux.Mover(IncX, IncY);
				
				int i;
				
				// Mover también las relaciones reflexivas de la clase
				// Y volver a calcular las intersecciones con el borde de la caja
				switch (Global.iTipoSeleccionado) {
					case CTE.EM_CLASE:
						for (i = 0; i < pProyecto.Modelo_Dominio.getNumRelaciones(); i++) {
							// Only the first reflexive relation of the class is found (break). Its
							// bend points move with the class so the loop keeps its shape.
							if (pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseA() == pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseB()
								 && pProyecto.Modelo_Dominio.Relaciones[i].getIDClaseA() == Global.iIDSeleccionado) {
								
								drAparienciaAux = pProyecto.Modelo_Dominio.Relaciones[i].Apariencia;
								for (int j = 0; j < drAparienciaAux.getNumInflexiones(); j++) {
									drAparienciaAux.MoverInflexion(j, IncX, IncY);
								}
								break;
							}
						}
						
						// Run after Mover so that line-to-border intersections use the new box
						// position.
						Diagrama.CalcularClaseLineasRelaciones(pProyecto, Global.iIDSeleccionado);
						break;
					case CTE.EM_PAQUETE:
						// Package line recalculation only applies in the use-case model.
						if (Global.iModeloActual == CTE.MODELO_CU) Diagrama.CalcularPaqueteLineasRelaciones(pProyecto, Global.iIDSeleccionado);
						break;
					case CTE.EM_ACTOR:
						Diagrama.CalcularActorLineasRelaciones(pProyecto, Global.iIDSeleccionado);
						break;
					case CTE.EM_CASOUSO:
						Diagrama.CalcularCasoUsoLineasRelaciones(pProyecto, Global.iIDSeleccionado);
						break;
					case CTE.EM_RELACIONNARIA:
						Diagrama.CalcularRelacionNariaLineasRelaciones(pProyecto, Global.iIDSeleccionado);
						break;
				}
				
				pDiagrama.Refresh();
			}
		}
		
		// Desactivar sólo el indicador
		private void DiagramaBotonSoltado()
		{
			// Properties are refreshed on release rather than on every move, so the position
			// fields update once per drag.
			bDiagramaClick = false;
			pgPropiedades.Refresh();
		}

		// Se ha clicado dos veces en el diagrama
		private void DiagramaDobleClick()
		{
			// Elemento seleccionado es clase
			if (Global.iTipoSeleccionado == CTE.EM_CLASE) Dominio_NuevaRelacion();
			// Elemento seleccionado es actor o caso de uso
			if (Global.iTipoSeleccionado == CTE.EM_ACTOR || Global.iTipoSeleccionado == CTE.EM_CASOUSO) CasosUso_NuevaRelacion();
		}
		
		// Mover la barra del scroll vertical con la rueda del ratón
		private void DiagramaRuedaRaton(int iPasos)
		{
			int Valor;
			
			// Wheel deltas come in multiples of 120, so one notch scrolls 10 units. The value is
			// only set when the result is within Minimum..Maximum; otherwise the event is ignored
			// rather than clamped.
			Valor = pnlContenedor.VerticalScroll.Value - iPasos / 12;
			if (Valor >= pnlContenedor.VerticalScroll.Minimum && Valor <= pnlContenedor.VerticalScroll.Maximum)
				pnlContenedor.VerticalScroll.Value = Valor;
		}
		
		// Se ha pulsado una tecla con el diagrama activo
		private void TeclaPulsada(Keys kTecla)
		{
			int iDst;
			// Each model has its own configured keyboard step.
			if (Global.iModeloActual == CTE.MODELO_DOMINIO) iDst = Global.cConfig.iDDesplazamiento;
			else iDst = Global.cConfig.iCUDesplazamiento;
			
			switch (kTecla) {
				case Keys.Delete:
					if (Global.iModeloActual == CTE.MODELO_DOMINIO) Dominio_EliminarElemento();
					else CasosUso_EliminarElemento();
					break;
				case Keys.Up: MoverElemento(0, - iDst); break;
				case Keys.Down: MoverElemento(0, iDst); break;
				case Keys.Left: MoverElemento(- iDst, 0); break;
				case Keys.Right: MoverElemento(iDst, 0); break;
			}
		}

		// Autoguardado periódico
		private void AutoGuardado()
		{						
			// Escribir a fichero el proyecto si ya tiene fichero
			if (Global.sProyectoFichero != "") {				
				// Crear el lector de ficheros y leer el proyecto actual
				FicheroProyecto fProyecto = new FicheroProyecto(Global.sProyectoFichero, pProyecto);
				// Save messages are routed to the console panel.
				fProyecto.EscribirConsola = new dlgtEscribirConsola(LineaConsola);
				
				if (fProyecto.Guardar()) {
					LineaConsola("*** Autoguardado realizado correctamente: '" + Global.sProyectoFichero + "' ***");
				}
				else {
					LineaConsola("*** Se ha producido un error al intentar el autoguardado ***");
				}
			}
			else {
				// Al no haber fichero actualmente, pedir el nombre para guardar el proyecto
				LineaConsola("*** Se requiere un nombre de fichero para el autoguardado ***");
				// With no file yet, autosave turns into an interactive Save As prompt.
				GuardarProyectoComo();
			}
		}

		// Exportar el contenido del diagrama a imagen
		private void ExportarImagen()
		{
			Bitmap bImagen, bImAux;
			Graphics gContexto;

			// Crear el diálogo para guardar el fichero
			SaveFileDialog dlgFichero = new SaveFileDialog();
			dlgFichero.Filter = "Mapa de bits (*.bmp)|*.bmp|Imagen comprimida JPEG (*.jpg)|*.jpg|Formato GIF (*.gif)|*.gif|Imagen comprimida PNG (*.png)|*.png|Formato TIFF (*.tif)|*.tif";
			// The suffix tells the domain model and use-case exports apart.
			dlgFichero.FileName = pProyecto.getNombre() + (Global.iModeloActual == CTE.MODELO_DOMINIO ? " [MD]" : " [MCU]");
			
			if (dlgFichero.ShowDialog() != DialogResult.OK) return;

			// Desactivar selección actual
			Seleccionar(CTE.EM_MODELO, -1);
			
			// Tipo del fichero seleccionado
			ImageFormat ifTipo;
			// DefaultExt is set after the dialog closes so that the use-case branch can find the
			// extension inside the chosen name.
			switch (dlgFichero.FilterIndex) {
				case 2: dlgFichero.DefaultExt = "jpg"; ifTipo = ImageFormat.Jpeg; break;
				case 3: dlgFichero.DefaultExt = "gif"; ifTipo = ImageFormat.Gif; break;
				case 4: dlgFichero.DefaultExt = "png"; ifTipo = ImageFormat.Png; break;
				case 5: dlgFichero.DefaultExt = "tif"; ifTipo = ImageFormat.Tiff; break;
				default: dlgFichero.DefaultExt = "bmp"; ifTipo = ImageFormat.Bmp; break;
			}
			
			this.Cursor = Cursors.WaitCursor;
			
			if (Global.iModeloActual == CTE.MODELO_DOMINIO) {
				// Crear mapa de bits y contexto de pintura
				bImagen = new Bitmap(pProyecto.getLienzoX(), pProyecto.getLienzoY());
				gContexto = Graphics.FromImage(bImagen);
				gContexto.FillRectangle(Brushes.White, 0, 0, bImagen.Width, bImagen.Height);
				
				// Dibujar en el contexto y hacer que se vuelque en el mapa de bits
				Diagrama.DibujarDominio(gContexto, false, pProyecto);
				gContexto.Dispose();
				
				// Exportar a fichero
				bImagen.Save(dlgFichero.FileName, ifTipo);
				bImagen.Dispose();
				
				// Consola: Fichero guardado
				LineaConsola("Exportación realizada correctamete: '" + dlgFichero.FileName + "'");
			}
			else {
				for (int i = 0; i < pProyecto.Modelo_CasosUso.getNumPaquetes(); i++) {
					// Each package is rendered to its own fixed 735x1039 page.
					bImAux = new Bitmap(735, 1039);
					gContexto = Graphics.FromImage(bImAux);
					gContexto.FillRectangle(Brushes.White, 0, 0, bImAux.Width, bImAux.Height);
					
					Diagrama.DibujarCasosUso(gContexto, false, pProyecto, i);
					gContexto.Dispose();
					
					string sNombre = dlgFichero.FileName;
					// The index is inserted before the extension: "x.png" becomes "x_00.png",
					// "x_01.png" and so on. Replace acts on every occurrence of ".png" in the
					// path.
					sNombre = sNombre.Replace("." + dlgFichero.DefaultExt, "_" + i.ToString("00") + "." + dlgFichero.DefaultExt);
					
					bImAux.Save(sNombre, ifTipo);
					bImAux.Dispose();
				
					// Consola: Fichero guardado
					LineaConsola("Exportación realizada correctamete: '" + sNombre + "'");
				}
			}
			this.Cursor = Cursors.Arrow;
		}
		
		// Exportar el modelo activo a formato XMI
		private void ExportarXMI()
		{
			XMI xXMI;
			
			// Sugerir un nombre para exportar
			string sFichero = "";
			if (Global.sProyectoFichero != "") {
				sFichero = Global.sProyectoFichero.Substring(Global.sProyectoFichero.LastIndexOf('\\') + 1);
				// Drops the folder and the last extension: "C:\a\p.set" becomes "p".
				if (sFichero.LastIndexOf('.') > -1)
					sFichero = sFichero.Substring(0, sFichero.LastIndexOf('.'));
			}
			
			// Crear el diálogo para guardar el fichero
			SaveFileDialog dlgFichero = new SaveFileDialog();
			dlgFichero.DefaultExt = "xmi";
			dlgFichero.Filter = "XML Metadata Interchange (*.xmi)|*.xmi";
			dlgFichero.FileName = sFichero;

			// Ver si no se ha seleccionado nada
			if (dlgFichero.ShowDialog() != DialogResult.OK) return;
			
			this.Cursor = Cursors.WaitCursor;
			
			// Crear objeto de exportación
			xXMI = new XMI(pProyecto, dlgFichero.FileName);
			
			// Escribir
			bool bEstado;
			if (Global.iModeloActual == CTE.MODELO_DOMINIO) bEstado = xXMI.ExportarModeloDominio();
			else bEstado = xXMI.ExportarModeloCasosUso(Global.iIDPaquete);
				
			this.Cursor = Cursors.Arrow;
			
			if (bEstado) {
				// Consola: Fichero exportado
				LineaConsola("Modelo exportado: '" + dlgFichero.FileName + "' (XMI 1.1, UML 1.3)");
				MessageBox.Show("Exportación realizada correctamente", "Exportar modelo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else {
				MessageBox.Show("No se ha podido exportar el modelo", "Exportar modelo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Generar plantilla de desarrollo
		private void GenerarPlantilla()
		{
			// Ver si no hay clases ni casos de uso en ningún modelo
			if (pProyecto.Modelo_Dominio.getNumClases() == 0 && pProyecto.Modelo_CasosUso.getNumCasosUso() == 0) {
				MessageBox.Show("No es posible generar una plantilla a partir del proyecto actual, puesto que el modelo de dominio no contiene ninguna clase y el modelo de casos de uso no contiene ningún caso de uso", "Generar plantilla", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Abrir el diálogo de selección de clases y casos de uso
			DialogoGenerarPlantilla dlgPlantilla = new DialogoGenerarPlantilla(pProyecto);
			if (dlgPlantilla.ShowDialog() == DialogResult.OK) {
				// Pedir nombre de fichero para guardar la plantilla
				Plantilla plPlantilla = dlgPlantilla.getPlantilla();
				
				// Crear el diálogo para guardar el fichero
				SaveFileDialog dlgFichero = new SaveFileDialog();
				dlgFichero.DefaultExt = "stp";
				dlgFichero.FileName = pProyecto.getNombre();
				dlgFichero.Filter = "Plantillas de SET (*.stp)|*.stp";
				dlgFichero.InitialDirectory = Global.cConfig.sDirPlantillas;
				if (dlgFichero.ShowDialog() == DialogResult.OK) {
					// Crear y escribir el fichero de plantilla
					string sNombreFichero = dlgFichero.FileName;
					FicheroPlantilla fPlantilla = new FicheroPlantilla(sNombreFichero, plPlantilla);
					fPlantilla.EscribirConsola = new dlgtEscribirConsola(LineaConsola);

					// Guardar
					if (fPlantilla.Guardar()) {
						// Consola: Fichero guardado
						LineaConsola("Plantilla generada: '" + sNombreFichero + "'");
					}
				}
			}
		}

		// Generar informe
		private void GenerarInforme()
		{
			// Guardar selección actual
			int iID = Global.iIDSeleccionado;
			// The selection is saved and then cleared, so nothing is highlighted while the report
			// is built, and it is restored afterwards.
			int iTipo = Global.iTipoSeleccionado;

			// Desactivar selección actual
			Seleccionar(CTE.EM_MODELO, -1);

			// Mostrar el diálogo de informe
			DialogoInforme dlgInforme = new DialogoInforme(pProyecto, Global.cConfig);
			dlgInforme.ShowDialog();
			dlgInforme.Dispose();
			
			// Restablecer selección
			Seleccionar(iTipo, iID);
		}
		
		// Ayuda del programa
		private void Ayuda()
		{
			Help.ShowHelp(this, hpAyuda.HelpNamespace);
		}
		
		// Abrir la página web del programa
		private void Web()
		{
			ProcessStartInfo piWeb = new ProcessStartInfo("http://www.project.example");
			piWeb.UseShellExecute = true;
			
			Process.Start(piWeb);
		}
		
		// Cuadro de diálogo del acerca de...
		private void AcercaDe()
		{
			// Mostrar el diálogo
			DialogoAcercaDe dlgAcercaDe = new DialogoAcercaDe();
			dlgAcercaDe.ShowDialog();
			dlgAcercaDe.Dispose();
		}
	}
}
