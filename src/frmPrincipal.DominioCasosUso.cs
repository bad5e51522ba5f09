/*
 * Handles the editing commands of the main form for two models: deletion, inflexion points and
 * alignment in the domain model, and creating and reordering packages, actors, use cases and
 * relations in the use-case model. Every method acts on the current selection kept in Global
 * (element type, index and, for attributes and relations, the owning class or package) and on the
 * models held by pProyecto. Model elements are addressed by position, and deleting one shifts the
 * indices of later ones, so the deletion code renumbers package memberships, decrements loop
 * counters and re-reads stored indices after each removal. Confirmation dialogs come before any
 * change to the model. After a change, most paths resync the tree, diagram and property grid
 * through Seleccionar, ActualizarModelo, pDiagrama.Refresh and ActualizarPropiedades.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SET {
	public partial class frmPrincipal : System.Windows.Forms.Form {

		////////////////////////////////////
		///// Funciones de Soporte
		////////////////////////////////////
			
			// ------------------------------------------------------------------
			//  MODELO DE DOMINIO ::: RELACIONES
			// ------------------------------------------------------------------
			
			private void Dominio_EliminarElemento(){
				// Shared scratch variables for the cases below: iID walks classes, iRID walks
				// relations, R counts a class's relations, r repeats the relation scan, iClases
				// counts classes in a package, and sR builds dialog text.
				int iID,iRID,R,r,iClases;
				string sR;
				System.Windows.Forms.DialogResult Resultado = System.Windows.Forms.DialogResult.None;
				
				// Each case asks for confirmation before it changes anything. A case that returns
				// early also skips the common refresh at the end of the method.
				switch(Global.iTipoSeleccionado){
					// MODELO
					case Global.TIPO_MODELO:
						System.Windows.Forms.MessageBox.Show("No es posible eliminar el modelo completo",
										"Eliminar elemento",
										System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Warning);
						return;
					// PAQUETE
					case Global.TIPO_PAQUETE:
						iClases = 0;
						// Keeping at least two packages before a deletion also guarantees that
						// package 1 exists when the classes of package 0 are moved to it in the No
						// branch below.
						if(pProyecto.Modelo_Dominio.getNumPaquetes() == 1){
							System.Windows.Forms.MessageBox.Show("Debe haber al menos un paquete en el modelo",
												"Eliminar elemento",
												System.Windows.Forms.MessageBoxButtons.OK,
												System.Windows.Forms.MessageBoxIcon.Warning);
							
							return;
						}
						Resultado = System.Windows.Forms.MessageBox.Show("¿Eliminar el paquete '"+pProyecto.Modelo_Dominio.Paquetes[Global.iIDSeleccionado].getNombre()+"'?",
										"Eliminar elemento",
										System.Windows.Forms.MessageBoxButtons.YesNo,
										System.Windows.Forms.MessageBoxIcon.Question);
						if(Resultado == System.Windows.Forms.DialogResult.No){
							return;
						}
						// Counts the classes that belong to the package. An empty package skips
						// the second question and is deleted directly.
						for(iID=0;iID<pProyecto.Modelo_Dominio.getNumClases();iID++){
							if(pProyecto.Modelo_Dominio.Clases[iID].getPaquete() == Global.iIDSeleccionado){
								iClases ++;
							}
						}
						if(iClases > 0){
							Resultado = System.Windows.Forms.MessageBox.Show("¿Eliminar también las clases que contiene el paquete '"+pProyecto.Modelo_Dominio.Paquetes[Global.iIDSeleccionado].getNombre()+"'?",
											"Eliminar elemento",
											System.Windows.Forms.MessageBoxButtons.YesNoCancel,
											System.Windows.Forms.MessageBoxIcon.Question);
							if(Resultado == System.Windows.Forms.DialogResult.Yes){
								// Yes branch: each class of the package is deleted together with
								// every relation that touches it.
								for(iID=0;iID<pProyecto.Modelo_Dominio.getNumClases();iID++){
									if(pProyecto.Modelo_Dominio.Clases[iID].getPaquete() == Global.iIDSeleccionado){
										// R is read before any relation is deleted. The outer loop
										// then runs R times, and each pass rescans from index 0
										// and removes only the first matching relation. Because
										// removal shifts later relation indices, restarting the
										// scan after every deletion keeps any relation from being
										// skipped.
										R = pProyecto.Modelo_Dominio.getClaseNumRelaciones(iID);
										LineaConsola(pProyecto.Modelo_Dominio.Clases[iID].getNombre()+" -> "+R.ToString());
										if(R > 0){
											for(r=0;r<R;r++){
												for(iRID=0;iRID<pProyecto.Modelo_Dominio.getNumRelaciones();iRID++){
													// A relation touches the class when the class is end
													// A, or when it is end B and end B is a class. When
													// B is an n-ary relation, getIDClaseB indexes
													// RelacionesNarias and must not be compared with a
													// class index.
													if(pProyecto.Modelo_Dominio.Relaciones[iRID].getIDClaseA()==iID || (pProyecto.Modelo_Dominio.Relaciones[iRID].getTipoElementoB()==Global.TIPO_CLASE && pProyecto.Modelo_Dominio.Relaciones[iRID].getIDClaseB()==iID)){
														pProyecto.Modelo_Dominio.RelacionEliminar(iRID);
														break;
													}
												}
											}
										}
										pProyecto.Modelo_Dominio.ClaseEliminar(iID);
										// Steps back so the loop examines this index again, since
										// after ClaseEliminar it holds the class that followed the
										// removed one.
										iID--;
									}
								}
							}else if(Resultado == System.Windows.Forms.DialogResult.No){
								int Paquete;
								
								/* Las clases se asignan al paquete anterior o, si se trata
								 * del primer paquete (ID=0), al siguiente.
								 */
								 if(Global.iIDSeleccionado > 0){
											Paquete = Global.iIDSeleccionado-1;
								 }else{
											Paquete = 1;
								 }
								 // For example, deleting package 3 moves its classes to package 2,
								 // which the renumbering after PaqueteEliminar leaves unchanged.
								 // Deleting package 0 moves them to package 1, which that
								 // renumbering then turns into package 0.
								 for(iID=0;iID<pProyecto.Modelo_Dominio.getNumClases();iID++){
											if(pProyecto.Modelo_Dominio.Clases[iID].getPaquete() == Global.iIDSeleccionado){
													pProyecto.Modelo_Dominio.Clases[iID].setPaquete(Paquete);
											}
								 }
							
							}else{
								// Cancel leaves both the package and its classes untouched.
								return;
							}
						}
						// The name is logged before PaqueteEliminar, while the selected index
						// still refers to this package.
						LineaConsola("[MD] Eliminado el paquete '"+pProyecto.Modelo_Dominio.Paquetes[Global.iIDSeleccionado].getNombre()+"'");
						pProyecto.Modelo_Dominio.PaqueteEliminar(Global.iIDSeleccionado);
						// Comprobar pertenencias
						for(iID=0;iID<pProyecto.Modelo_Dominio.getNumClases();iID++){
									// Packages after the deleted one move down by one, so class
									// memberships above it are lowered to match. For example,
									// after deleting package 1 of packages 0, 1 and 2, a class in
									// package 2 now belongs to package 1.
									if(pProyecto.Modelo_Dominio.Clases[iID].getPaquete() > Global.iIDSeleccionado){
											pProyecto.Modelo_Dominio.Clases[iID].setPaquete(
														pProyecto.Modelo_Dominio.Clases[iID].getPaquete()-1
											);
									}
						}
						ActualizarListaPaquetes();
						// Clears the selection, because the selected index no longer refers to a
						// package.
						Seleccionar(Global.TIPO_MODELO,-1);
						break;
					// CLASE
					case Global.TIPO_CLASE:
						Resultado = System.Windows.Forms.MessageBox.Show("¿Eliminar la clase '"+pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].getNombre()+"'?",
										"Eliminar elemento",
										System.Windows.Forms.MessageBoxButtons.YesNo,
										System.Windows.Forms.MessageBoxIcon.Question);
						if(Resultado == System.Windows.Forms.DialogResult.No){
							return;
						}
						// A class linked to a relation as its association class takes that
						// relation with it; this is asked before any of its relations is deleted.
						iRID = pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].getAsociacion();
						// A value of -1 means the class is not the association class of any
						// relation.
						if(iRID > -1){
							sR = "La clase '"+pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].getNombre()+"' es una clase asociación. Si se elimina " +
									 "la clase se eliminará también la relación. ¿Proceder con la eliminación?";
							Resultado = System.Windows.Forms.MessageBox.Show(sR,
											"Eliminar elemento",
											System.Windows.Forms.MessageBoxButtons.YesNo,
											System.Windows.Forms.MessageBoxIcon.Warning);
							if(Resultado == System.Windows.Forms.DialogResult.No){
								return;
							}
						}
						R = pProyecto.Modelo_Dominio.getClaseNumRelaciones(Global.iIDSeleccionado);
						if(R > 0){
							sR = "La clase '"+pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].getNombre()+"' está implicada en ";
							// Picks the singular or plural wording for the relation count in the
							// warning text.
							if(R == 1){
								sR += "una relación. ";
							}else{
								sR += R.ToString()+" relaciones. ";
							}
							sR +="¿Proceder con la eliminación?";
							Resultado = System.Windows.Forms.MessageBox.Show(sR,
											"Eliminar elemento",
											System.Windows.Forms.MessageBoxButtons.YesNo,
											System.Windows.Forms.MessageBoxIcon.Warning);
							if(Resultado == System.Windows.Forms.DialogResult.No){
								return;
							}
							// Uses the same restart-the-scan pattern as the package deletion,
							// because each RelacionEliminar shifts the relation indices.
							for(r=0;r<R;r++){
								for(iRID=0;iRID<pProyecto.Modelo_Dominio.getNumRelaciones();iRID++){
									if(pProyecto.Modelo_Dominio.Relaciones[iRID].getIDClaseA()==Global.iIDSeleccionado || (pProyecto.Modelo_Dominio.Relaciones[iRID].getTipoElementoB()==Global.TIPO_CLASE && pProyecto.Modelo_Dominio.Relaciones[iRID].getIDClaseB()==Global.iIDSeleccionado)){
										// Como al eliminar la relación, su clase asociación se elimina con ella
										for(int Cl=0;Cl<pProyecto.Modelo_Dominio.getNumClases();Cl++){
											// The association class of a relation is removed
											// before the relation itself. If it sat below the
											// selected class, the selected index drops by one so
											// it still names the same class. For example, with
											// class 5 selected and association class 2 removed,
											// the selection becomes 4.
											if(pProyecto.Modelo_Dominio.Clases[Cl].getAsociacion()==iRID){
												pProyecto.Modelo_Dominio.ClaseEliminar(Cl);
												if(Cl<Global.iIDSeleccionado) Global.iIDSeleccionado--;
												break;
											}
										}
										pProyecto.Modelo_Dominio.RelacionEliminar(iRID);
										break;
									}
								}
							}
						}
						// Read again: deleting the relations above may have moved its index.
						iRID = pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].getAsociacion();
						// After its own relations are gone, the relation for which this class is
						// the association class is removed as well.
						if(iRID > -1){
							pProyecto.Modelo_Dominio.RelacionEliminar(iRID);
						}
						// Logged before ClaseEliminar, while the selected index still names this
						// class.
						LineaConsola("[MD] Eliminada la clase '"+pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].getNombre()+"'");
						pProyecto.Modelo_Dominio.ClaseEliminar(Global.iIDSeleccionado);
						Seleccionar(Global.TIPO_MODELO,-1);
						break;
					// ATRIBUTO
					case Global.TIPO_ATRIBUTO:
						// For attributes, Global.iIDClase holds the owning class and
						// Global.iIDSeleccionado holds the attribute's index within that class.
						Resultado = System.Windows.Forms.MessageBox.Show("¿Eliminar el atributo '"+pProyecto.Modelo_Dominio.Clases[Global.iIDClase].Atributos[Global.iIDSeleccionado].getNombre()+"'?",
										"Eliminar elemento",
										System.Windows.Forms.MessageBoxButtons.YesNo,
										System.Windows.Forms.MessageBoxIcon.Question);
						if(Resultado == System.Windows.Forms.DialogResult.No){
							return;
						}
						LineaConsola("[MD] Eliminado el atributo '"+pProyecto.Modelo_Dominio.Clases[Global.iIDClase].Atributos[Global.iIDSeleccionado].getNombre()+"' de la clase '"+pProyecto.Modelo_Dominio.Clases[Global.iIDClase].getNombre()+"'");
						pProyecto.Modelo_Dominio.Clases[Global.iIDClase].AtributoEliminar(Global.iIDSeleccionado);
						// When the bDAjustar option is on, the class box is resized to fit the
						// attribute list that is now shorter.
						if(Global.cConfig.bDAjustar){
							Diagrama.AjustarTamClase(pProyecto,Global.iIDClase);
						}
						// Selection moves up to the owning class, because the attribute index is
						// no longer valid.
						Seleccionar(Global.TIPO_CLASE,Global.iIDClase);
						break;
					// RELACION
					case Global.TIPO_RELACION:
						// Calcular nombre de relación
						sR = "["+
							 pProyecto.Modelo_Dominio.Clases[pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getIDClaseA()].getNombre()+" -> ";
						// Builds the label "[A -> B]". The B name comes from Clases or from
						// RelacionesNarias depending on what kind of element end B is.
						if(pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getTipoElementoB() == Global.TIPO_CLASE){
							sR +=	pProyecto.Modelo_Dominio.Clases[pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getIDClaseB()].getNombre()+
								 "]";
						}else{
							sR +=	pProyecto.Modelo_Dominio.RelacionesNarias[pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getIDClaseB()].getNombre()
								 + "]";
						}
						
						Resultado = System.Windows.Forms.MessageBox.Show("¿Eliminar la relación '"+sR+"'?",
										"Eliminar elemento",
										System.Windows.Forms.MessageBoxButtons.YesNo,
										System.Windows.Forms.MessageBoxIcon.Question);
						if(Resultado == System.Windows.Forms.DialogResult.No){
							return;
						}
						// N-ary branch: the relation is one leg that links a class (end A) to an
						// n-ary relation (end B).
						if(pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getTipoElementoB() == Global.TIPO_RELNARIA){
							// The n-ary index is saved first, because the relation that holds it
							// is about to be deleted.
							int iIDRN = pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getIDClaseB();
							pProyecto.Modelo_Dominio.RelacionEliminar(Global.iIDSeleccionado);
							LineaConsola("[MD] Eliminada la relación '"+sR+"'");
							Seleccionar(Global.TIPO_MODELO,-1);
							// Rebuilds the n-ary's list of legs so that getN and getIDRelacion
							// reflect the deletion.
							pProyecto.Modelo_Dominio.RelacionNariaActualizarListaRelaciones(iIDRN);
							// Comprobar número de relaciones
							if(pProyecto.Modelo_Dominio.RelacionesNarias[iIDRN].getN() < 3){
								int iRelacion1 = pProyecto.Modelo_Dominio.RelacionesNarias[iIDRN].getIDRelacion(0);
								int iRelacion2 = pProyecto.Modelo_Dominio.RelacionesNarias[iIDRN].getIDRelacion(1);
								int iClaseA = pProyecto.Modelo_Dominio.Relaciones[iRelacion1].getIDClaseA();
								int iClaseB = pProyecto.Modelo_Dominio.Relaciones[iRelacion2].getIDClaseA();
								int iIDRelacion = pProyecto.Modelo_Dominio.RelacionNueva(iClaseA,iClaseB,Global.RELACION_ASOCIACION);
								pProyecto.Modelo_Dominio.Relaciones[iIDRelacion].setDescripcion(pProyecto.Modelo_Dominio.RelacionesNarias[iIDRN].getDescripcion());
								pProyecto.Modelo_Dominio.Relaciones[iIDRelacion].setMultiplicidad(
									pProyecto.Modelo_Dominio.Relaciones[iRelacion1].getMultiplicidadA(),
									pProyecto.Modelo_Dominio.Relaciones[iRelacion2].getMultiplicidadA());
								pProyecto.Modelo_Dominio.Relaciones[iIDRelacion].setRoles(
									pProyecto.Modelo_Dominio.Relaciones[iRelacion1].getRolA(),
									pProyecto.Modelo_Dominio.Relaciones[iRelacion2].getRolA());
								Diagrama.CalcularLineaRelacion(pProyecto,iIDRelacion);
								pProyecto.Modelo_Dominio.RelacionNariaEliminar(iIDRN);
							}
						}else{
							// Comprobar posible relación subset en esta relación
							int SubsetCalc = pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getSubset();
							
							// Only relations with a higher index than the selected one are checked
							// for a subset pointing at it. If one is found, the deletion is
							// refused.
							for(int R2=Global.iIDSeleccionado+1;R2<pProyecto.Modelo_Dominio.getNumRelaciones();R2++){
								if(pProyecto.Modelo_Dominio.Relaciones[R2].getSubset() == Global.iIDSeleccionado){
									System.Windows.Forms.MessageBox.Show("Hay una relación subset asociada con esta relación. Debe " +
														"eliminarse primero la relación subset",
														"Eliminar elemento",
														System.Windows.Forms.MessageBoxButtons.OK,
														System.Windows.Forms.MessageBoxIcon.Warning);
																return;
								}
							}
							// En caso de ser una asociación hay que eliminar la clase asociación asociada
							if(pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getTipo()==Global.RELACION_CLASEASOCIACION){
								for(int Cl=0;Cl<pProyecto.Modelo_Dominio.getNumClases();Cl++){
									if(pProyecto.Modelo_Dominio.Clases[Cl].getAsociacion()== Global.iIDSeleccionado){
										Resultado = System.Windows.Forms.MessageBox.Show("Hay una clase asociación enlazada con la relación '"+sR+"'. " +
															 "Si se elimina la relación, también se eliminará la clase. ¿Proceder con la eliminación?",
															 "Eliminar elemento",
															 System.Windows.Forms.MessageBoxButtons.YesNo,
															 System.Windows.Forms.MessageBoxIcon.Warning);
										if(Resultado != System.Windows.Forms.DialogResult.Yes){
											break;
										}
										pProyecto.Modelo_Dominio.ClaseEliminar(Cl);
										break;
									}
								}
							}
							// Confirmar eliminación
							if(Resultado == System.Windows.Forms.DialogResult.No){
								return;
							}
							pProyecto.Modelo_Dominio.RelacionEliminar(Global.iIDSeleccionado);
							// Recalcular el subset de la relación si está relacionada con él
							if(SubsetCalc>-1){
								Diagrama.CalcularLineaRelacion(pProyecto,SubsetCalc);
							}
							// Actualizar todas las relaciones narias
							for(int rN=0;rN<pProyecto.Modelo_Dominio.getNumRelacionesNarias();rN++){
								pProyecto.Modelo_Dominio.RelacionNariaActualizarListaRelaciones(rN);
							}
							LineaConsola("[MD] Eliminada la relación '"+sR+"'");
							Seleccionar(Global.TIPO_MODELO,-1);
						}
						break;
					// RELACION N-ARIA
					case Global.TIPO_RELNARIA:
						Resultado = System.Windows.Forms.MessageBox.Show("¿Eliminar la relación n-aria '"+pProyecto.Modelo_Dominio.RelacionesNarias[Global.iIDSeleccionado].getNombre()+"'?",
										"Eliminar elemento",
										System.Windows.Forms.MessageBoxButtons.YesNo,
										System.Windows.Forms.MessageBoxIcon.Question);
						if(Resultado == System.Windows.Forms.DialogResult.No){
							return;
						}
						LineaConsola("[MD] Eliminada la relación n-aria '"+pProyecto.Modelo_Dominio.RelacionesNarias[Global.iIDSeleccionado].getNombre()+"'");
						// Deletes only the n-ary element itself. The relation legs that point to
						// it are not touched in this method.
						pProyecto.Modelo_Dominio.RelacionNariaEliminar(Global.iIDSeleccionado);
						Seleccionar(Global.TIPO_MODELO,-1);
						break;
				}
				// Reached only by cases that did not return, and it refreshes the model tree,
				// diagram and property grid.
				ActualizarModelo();
				pDiagrama.Refresh();
				ActualizarPropiedades();
			}
			
			/// <summary>
			/// Opens the points-of-interest dialog on the domain model as a modal window and
			/// disposes it when it closes. The dialog is never opened for a model that has no
			/// classes.
			/// </summary>
			private void Dominio_PuntosInteres(){
				// Comprobar clases
				if(pProyecto.Modelo_Dominio.getNumClases()==0){
					System.Windows.Forms.MessageBox.Show("No hay ninguna clase en el modelo de dominio",
										"Puntos de interés",
										System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}
				// Buscar puntos de interés
				DialogoDPuntosInteres MCC = new DialogoDPuntosInteres(pProyecto.Modelo_Dominio);
				MCC.ShowDialog();
				MCC.Dispose();
			}
			
			private void Dominio_NuevoPuntoInflexion(){
				// The current count is the index of the new point, so points are appended until
				// MAX_INFLEXIONES is reached.
				int iID = pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].Apariencia.getNumInflexiones();
				if(iID == Global.MAX_INFLEXIONES){
					System.Windows.Forms.MessageBox.Show("No se permite establecer más de "+Global.MAX_INFLEXIONES.ToString()+" puntos de inflexión en una misma relación",
										"Establecer punto de inflexión",
										System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}
				// The point is placed at the last click position stored in iDiagramaClickX and
				// iDiagramaClickY.
				pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].Apariencia.setInflexion(iID,iDiagramaClickX,iDiagramaClickY);
				// Simulates a left click at the same spot, scaling the stored position by the zoom
				// factor. For example, (100,50) at zoom 1.5 is passed as (150,75).
				DiagramaBotonPulsado(System.Windows.Forms.MouseButtons.Left,(int)(iDiagramaClickX*Diagrama.getZoom()),(int)(iDiagramaClickY*Diagrama.getZoom()));
			}
			
			/// <summary>
			/// First context action: adds an attribute to a selected class, or an inflexion point
			/// to a selected relation. It does nothing for other types.
			/// </summary>
			private void Dominio_AccionEspecifica1(){
				// Dependiendo del tipo de elemento seleccionado se hace una cosa u otra
				switch(Global.iTipoSeleccionado){
					case Global.TIPO_CLASE:
						Dominio_NuevoAtributo();
						break;
					case Global.TIPO_RELACION:
						Dominio_NuevoPuntoInflexion();
						break;
				}
			}
			
			private void Dominio_AccionEspecifica2(){
				// Dependiendo del tipo de elemento seleccionado se hace una cosa u otra
				switch(Global.iTipoSeleccionado){
					case Global.TIPO_CLASE:
						// A class with more than one derived class gets its subclasses aligned;
						// otherwise its aggregated classes are aligned.
						if(pProyecto.Modelo_Dominio.getNumClasesDerivadas(Global.iIDSeleccionado) > 1){
							Diagrama.AlinearClasesDerivadas(pProyecto,Global.iIDSeleccionado);
						}else{
							Diagrama.AlinearClasesAgregadas(pProyecto,Global.iIDSeleccionado);
						}
						pDiagrama.Refresh();
						break;
					case Global.TIPO_RELACION:
						// Drops all inflexion points, re-lays a reflexive relation, and recomputes
						// the line from scratch.
						pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].Apariencia.ResetInflexiones();
						if(pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getReflexiva()){
							Diagrama.AlinearRelacionReflexiva(pProyecto,Global.iIDSeleccionado);
						}
						Diagrama.CalcularLineaRelacion(pProyecto,Global.iIDSeleccionado);
						pDiagrama.Refresh();
						break;
				}
			}
			
			//  ------------------------------------------------------------------
			//  MODELO DE CASOS DE USO
			//  ------------------------------------------------------------------
			void CasosUso_NuevoPaquete(){
				int iIDNuevo;
				// Packages are appended, so the new ID equals the current count and is also the
				// slot used in tnPaquetesCU.
				if(pProyecto.Modelo_CasosUso.getNumPaquetes() == Global.MAX_PAQUETES){
					System.Windows.Forms.MessageBox.Show("Se ha alcanzado el número máximo de paquetes soportado",
										"Nuevo paquete",
										System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}
				iIDNuevo = pProyecto.Modelo_CasosUso.getNumPaquetes();
				// Two-digit default name. For example, the third package, with ID 2, is named
				// "Paquete_02".
				string sNombre = "Paquete_"+iIDNuevo.ToString("00");
				// Añadir nodo en árbol
				tnPaquetesCU[iIDNuevo] = new System.Windows.Forms.TreeNode(sNombre,1,1);
				// The tree node's Tag holds the package index, and the node is added before the
				// model entry at that same index.
				tnPaquetesCU[iIDNuevo].Tag = iIDNuevo;
				tnRaiz.Nodes.Add(tnPaquetesCU[iIDNuevo]);
				// Añadir paquete en modelo
				pProyecto.Modelo_CasosUso.PaqueteNuevo(sNombre);
				// Establecer apariencia
				pProyecto.Modelo_CasosUso.Paquetes[iIDNuevo].Apariencia.setPos(
							Global.PAQUETECU_INI_POSX, Global.PAQUETECU_INI_POSY
				);
				pProyecto.Modelo_CasosUso.Paquetes[iIDNuevo].Apariencia.setTam(
							Global.PAQUETECU_INI_ANCHO, Global.PAQUETECU_INI_ALTO
				);
				// Seleccionar elemento y actualizar propiedades
				Seleccionar(Global.TIPO_PAQUETECU,iIDNuevo);
				LineaConsola("[MCU] Nuevo paquete: "+sNombre);
				ActualizarListaPaquetes();
				pDiagrama.Refresh();
				ActualizarPropiedades();
				// Poner el foco en el nombre del paquete
				SeleccionarPropiedad("Nombre");
				pgPropiedades.Focus();
			}
			
			/// <summary>
			/// iPosicion is optional. Only exactly two values override the computed position; any
			/// other count keeps the computed one.
			/// </summary>
			void CasosUso_NuevoActor(params int[] iPosicion){
				int iIDNuevo,iPaquete;
				
				// Comprobación de número máximo de actores
				if(pProyecto.Modelo_CasosUso.getNumActores() == Global.MAX_ACTORES){
					System.Windows.Forms.MessageBox.Show("Se ha alcanzado el número máximo de actores soportado",
										"Nuevo actor",
										System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}
				// Establecer paquete al que pertenece
				if(tnSeleccionado == null){
					iPaquete = 0;
				}else if(Global.iTipoSeleccionado == Global.TIPO_PAQUETECU){
					iPaquete = pProyecto.Modelo_CasosUso.getPaqueteID(tnSeleccionado.Text);
				}else if(Global.iTipoSeleccionado == Global.TIPO_ACTOR || Global.iTipoSeleccionado == Global.TIPO_CASOUSO){
					iPaquete = pProyecto.Modelo_CasosUso.getPaqueteID(tnSeleccionado.Parent.Text);
				}else{
					iPaquete = 0;
				}
				// Añadir nodo en árbol
				iIDNuevo = pProyecto.Modelo_CasosUso.getNumActores();
				string sNombre = "Actor_"+iIDNuevo.ToString("00");
				// Image index 4 marks actor nodes, and the Tag holds the actor index, which equals
				// the current count because actors are appended.
				tnActores[iIDNuevo] = new System.Windows.Forms.TreeNode(sNombre,4,4);
				tnActores[iIDNuevo].Tag = iIDNuevo;
				tnPaquetesCU[iPaquete].Nodes.Add(tnActores[iIDNuevo]);
				tnPaquetesCU[iPaquete].Expand();
				// Calcular posición nuevo actor
				int Px,Py;
				// The default position is computed before the actor is added to the model.
				Diagrama.CalcularPosicionNuevoActor(pProyecto,iPaquete,out Px,out Py);
				// Añadir actor en modelo y establecer pertenencia a su paquete
				pProyecto.Modelo_CasosUso.ActorNuevo(sNombre,iPaquete);
				// Comprobar si se ha proporcionado una posición
				if(iPosicion.Length == 2){
					// A given position is stored for an actor exactly as passed, unlike use cases,
					// which convert it to coordinates relative to their package.
					Px = iPosicion[0];
					Py = iPosicion[1];
				}
				// Establecer apariencia
				pProyecto.Modelo_CasosUso.Actores[iIDNuevo].Apariencia.setPos(Px,Py);
				// Seleccionar elemento y actualizar propiedades
				Seleccionar(Global.TIPO_ACTOR,iIDNuevo);
				LineaConsola("[MCU] Nuevo actor: "+sNombre);
				pDiagrama.Refresh();
				ActualizarPropiedades();
				// Poner el foco en el nombre del actor
				SeleccionarPropiedad("Nombre");
				pgPropiedades.Focus();
			}
			
			void CasosUso_NuevoCasoUso(params int[] iPosicion){
				int iIDNuevo,iPaquete;
				
				// Comprobación de número máximo de casos de uso
				if(pProyecto.Modelo_CasosUso.getNumCasosUso() == Global.MAX_CASOSUSO){
					System.Windows.Forms.MessageBox.Show("Se ha alcanzado el número máximo de casos de uso soportado",
										"Nuevo caso de uso",
										System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}
				// Establecer paquete al que pertenece
				if(tnSeleccionado == null){
					iPaquete = 0;
				}else if(Global.iTipoSeleccionado == Global.TIPO_PAQUETECU){
					iPaquete = pProyecto.Modelo_CasosUso.getPaqueteID(tnSeleccionado.Text);
				}else if(Global.iTipoSeleccionado == Global.TIPO_ACTOR || Global.iTipoSeleccionado == Global.TIPO_CASOUSO){
					iPaquete = pProyecto.Modelo_CasosUso.getPaqueteID(tnSeleccionado.Parent.Text);
				}else{
					iPaquete = 0;
				}
				// Añadir nodo en árbol
				iIDNuevo = pProyecto.Modelo_CasosUso.getNumCasosUso();
				string sNombre = "CasoUso_"+iIDNuevo.ToString("00");
				// Image index 5 marks use-case nodes, and the Tag holds the appended use case's
				// index.
				tnCasosUso[iIDNuevo] = new System.Windows.Forms.TreeNode(sNombre,5,5);
				tnCasosUso[iIDNuevo].Tag = iIDNuevo;
				tnPaquetesCU[iPaquete].Nodes.Add(tnCasosUso[iIDNuevo]);
				tnPaquetesCU[iPaquete].Expand();
				// Calcular posición nuevo caso de uso
				int Px,Py;
				Diagrama.CalcularPosicionNuevoCasoUso(pProyecto,iPaquete,out Px, out Py);
				// Añadir caso de uso en modelo y establecer pertenencia a su paquete
				pProyecto.Modelo_CasosUso.CasoUsoNuevo(sNombre,iPaquete);
				// Comprobar si se ha proporcionado una posición
				if(iPosicion.Length == 2){
					// Calcular en coordenadas relativas respecto a su paquete
					Px = iPosicion[0] - pProyecto.Modelo_CasosUso.Paquetes[iPaquete].Apariencia.getPosX();
					// For example, with the package at (200,100), a position of (260,180) is
					// stored as (60,80).
					Py = iPosicion[1] - pProyecto.Modelo_CasosUso.Paquetes[iPaquete].Apariencia.getPosY();
				}
				// Establecer apariencia
				pProyecto.Modelo_CasosUso.CasosUso[iIDNuevo].Apariencia.setPos(Px,Py);
				// Sets the default size and limits resizing to widths between 120 and 320 and
				// heights between 60 and 200.
				pProyecto.Modelo_CasosUso.CasosUso[iIDNuevo].Apariencia.setTam(CTE.TM_CU_X, CTE.TM_CU_Y);
				pProyecto.Modelo_CasosUso.CasosUso[iIDNuevo].Apariencia.setLimitesAncho(120 , 320);
				pProyecto.Modelo_CasosUso.CasosUso[iIDNuevo].Apariencia.setLimitesAlto(60 , 200);
				
				// Seleccionar elemento y actualizar propiedades
				Seleccionar(Global.TIPO_CASOUSO,iIDNuevo);
				LineaConsola("[MCU] Nuevo caso de uso: "+sNombre);
				pDiagrama.Refresh();
				ActualizarPropiedades();
				// Poner el foco en el nombre del caso de uso
				SeleccionarPropiedad("Nombre");
				pgPropiedades.Focus();
			}
			
			void CasosUso_NuevaRelacion(){
				int iIDNuevo;
				// Comprobar número de elementos en el subsistema actual
				if(pProyecto.Modelo_CasosUso.getNumActores(Global.iIDPaquete)==0 && pProyecto.Modelo_CasosUso.getNumCasosUso(Global.iIDPaquete)<=1
				|| pProyecto.Modelo_CasosUso.getNumCasosUso(Global.iIDPaquete)==0 && pProyecto.Modelo_CasosUso.getNumActores(Global.iIDPaquete)<=1){
					System.Windows.Forms.MessageBox.Show("No se puede establecer una relación puesto que el subsistema actual no contiene suficientes elementos",
										"Nueva relación",
										System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}
				// Comprobación de número máximo de relaciones
				if(pProyecto.Modelo_CasosUso.getNumRelaciones() == Global.MAX_RELACIONCU){
					System.Windows.Forms.MessageBox.Show("Se ha alcanzado el número máximo de relaciones soportado",
										"Nueva relación",
										System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}
				// Mostrar diálogo de creación de relación
				DialogoRelacionCasosUso MRCU = new DialogoRelacionCasosUso(
							pProyecto,
							Global.iIDPaquete,
							Global.iTipoSeleccionado,
							Global.iIDSeleccionado
				);
				MRCU.ShowDialog();
				
				RelacionCasoUso NuevaRelacion;
				// The created index is read before Dispose; a value of -1 means no relation was
				// created.
				iIDNuevo = MRCU.getRelacionCreada();
				MRCU.Dispose();
				// Reflejar en su caso en el TreeView y la aparencia
				if(iIDNuevo > -1){
					NuevaRelacion = pProyecto.Modelo_CasosUso.Relaciones[iIDNuevo];
					
					// Nombre A
					string NomA;
					// Each end's name is looked up in Actores or CasosUso according to that end's
					// element type. The names are used only for the console log.
					if(NuevaRelacion.getTipoElementoA()==Global.TIPO_ACTOR){
						NomA = pProyecto.Modelo_CasosUso.Actores[NuevaRelacion.getIDElementoA()].getNombre();
					}else{
						NomA = pProyecto.Modelo_CasosUso.CasosUso[NuevaRelacion.getIDElementoA()].getNombre();
					}
					// Nombre B
					string NomB;
					if(NuevaRelacion.getTipoElementoB()==Global.TIPO_ACTOR){
						NomB = pProyecto.Modelo_CasosUso.Actores[NuevaRelacion.getIDElementoB()].getNombre();
					}else{
						NomB = pProyecto.Modelo_CasosUso.CasosUso[NuevaRelacion.getIDElementoB()].getNombre();
					}
					LineaConsola("[MCU] Nueva relación: "+NomA+" -> "+NomB);
					ActualizarModelo();
					Seleccionar(Global.TIPO_RELACIONCU,iIDNuevo);
					Diagrama.CalcularLineaRelacion(pProyecto,iIDNuevo);
					pDiagrama.Refresh();
					ActualizarPropiedades();
				}
			}

			void CasosUso_SubirElemento(){
				// Index 0 has nothing above it, and this check runs before the type switch, so it
				// applies to every type.
				if(Global.iIDSeleccionado == 0){
					return;
				}
				switch(Global.iTipoSeleccionado){
					case Global.TIPO_MODELO:
					// The model root and use-case relations cannot be reordered.
					case Global.TIPO_RELACIONCU:
						return;
					case Global.TIPO_PAQUETECU:
						pProyecto.Modelo_CasosUso.IntercambiarPaquetes(Global.iIDSeleccionado,Global.iIDSeleccionado-1);
						break;
					case Global.TIPO_ACTOR:
						// An actor moves only past a neighbour in the same package. A neighbour
						// from another package means the actor is already first in its own
						// package.
						if(pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado].getPaquete() != pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado-1].getPaquete()){
							return;
						}
						pProyecto.Modelo_CasosUso.IntercambiarActores(Global.iIDSeleccionado,Global.iIDSeleccionado-1);
						break;
					case Global.TIPO_CASOUSO:
						if(pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].getPaquete() != pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado-1].getPaquete()){
							return;
						}
						pProyecto.Modelo_CasosUso.IntercambiarCasosUso(Global.iIDSeleccionado,Global.iIDSeleccionado-1);
						break;
				}
				ActualizarModelo();
				// The selection follows the moved element to its new index.
				Seleccionar(Global.iTipoSeleccionado,Global.iIDSeleccionado-1);
				ActualizarPropiedades();
				pDiagrama.Refresh();
			}
			
			void CasosUso_BajarElemento(){
				switch(Global.iTipoSeleccionado){
					case Global.TIPO_MODELO:
					case Global.TIPO_RELACIONCU:
						return;
					case Global.TIPO_PAQUETECU:
						// The last element of each list cannot move down, so each type checks its
						// own count.
						if(Global.iIDSeleccionado == (pProyecto.Modelo_CasosUso.getNumPaquetes()-1)){
							return;
						}
						pProyecto.Modelo_CasosUso.IntercambiarPaquetes(Global.iIDSeleccionado,Global.iIDSeleccionado+1);
						break;
					case Global.TIPO_ACTOR:
						if(Global.iIDSeleccionado == (pProyecto.Modelo_CasosUso.getNumActores()-1)){
							return;
						}
						// As when moving up, an element swaps only with a neighbour in the same
						// package.
						if(pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado].getPaquete() != pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado+1].getPaquete()){
							return;
						}
						pProyecto.Modelo_CasosUso.IntercambiarActores(Global.iIDSeleccionado,Global.iIDSeleccionado+1);
						break;
					case Global.TIPO_CASOUSO:
						if(Global.iIDSeleccionado == (pProyecto.Modelo_CasosUso.getNumCasosUso()-1)){
							return;
						}
						if(pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].getPaquete() != pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado+1].getPaquete()){
							return;
						}
						pProyecto.Modelo_CasosUso.IntercambiarCasosUso(Global.iIDSeleccionado,Global.iIDSeleccionado+1);
						break;
				}
				ActualizarModelo();
				// Selects the element at its new, higher index.
				Seleccionar(Global.iTipoSeleccionado,Global.iIDSeleccionado+1);
				ActualizarPropiedades();
				pDiagrama.Refresh();
			}
		
	}
}
