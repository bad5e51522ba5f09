/*
 * Deletes the selected element from the use case model and refreshes the properties panel for
 * whatever element is currently selected. Both rely on shared selection state:
 * Global.iTipoSeleccionado gives the element kind, Global.iIDSeleccionado gives its index in the
 * matching model list, and tnSeleccionado is the selected tree node. A deletion asks for
 * confirmation, removes the element and every relation that names it, writes a console line and
 * resets the selection to the model. It then calls ActualizarModelo, redraws the diagram and
 * rebuilds the properties through ActualizarPropiedades. ActualizarPropiedades loads the selected
 * element into its own property adapter and shows it in the grid, calling
 * ActualizarPropiedadesNombre to set the shortened name label.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Web;

namespace SET {
    /// <summary>
    /// Clase frmPrincipal del programa.
    /// </summary>
    public partial class frmPrincipal : System.Windows.Forms.Form {
        
        #region Casos de Uso

        /// <summary>
        /// Gestiona la eliminación de un elemento seleccionado del modelo de casos de uso.
        /// </summary>
        private void CasosUso_EliminarElemento() {
            // Each case reads the element at Global.iIDSeleccionado from the list for its kind.
            // Any early return (a No or Cancel answer, or a refused deletion) also skips the
            // refresh at the end of the method. A selection kind with no case here goes straight
            // to that refresh.
            switch (Global.iTipoSeleccionado) {
                case Global.ELEMENTO_MODELO:
                    MessageBox.Show("No es posible eliminar el modelo completo", "Eliminar elemento", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                case Global.ELEMENTO_PAQUETE:
                    // Para el paquete seleccionado, comprobar si tiene actores y casos de uso e informar
                    int iActores = 0;
                    int iCasosUso = 0;

                    // No permitir eliminar el último paquete
                    if (pProyecto.Modelo_CasosUso.getNumPaquetes() == 1) {
                        MessageBox.Show("Debe haber al menos un paquete en el modelo", "Eliminar elemento", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    DialogResult dResult = MessageBox.Show("¿Eliminar el paquete '" + pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado].getNombre() + "'?", "Eliminar elemento", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dResult == DialogResult.No) {
                        return;
                    }

                    // The counting only runs after the first confirmation. The counts decide
                    // whether the second question is asked; the deletion loops below rescan the
                    // lists themselves.
                    for (int ic = 0; ic < pProyecto.Modelo_CasosUso.getNumActores(); ic++) {
                        if (pProyecto.Modelo_CasosUso.Actores[ic].getPaquete() == Global.iIDSeleccionado) {
                            iActores++;
                        }
                    }
                    for (int ic = 0; ic < pProyecto.Modelo_CasosUso.getNumCasosUso(); ic++) {
                        if (pProyecto.Modelo_CasosUso.CasosUso[ic].getPaquete() == Global.iIDSeleccionado) {
                            iCasosUso++;
                        }
                    }

                    if (iActores > 0 || iCasosUso > 0) {
                        // Yes deletes the package contents and No moves them to a neighbouring
                        // package. Cancel returns before anything in the model has changed.
                        dResult = MessageBox.Show("¿Eliminar también los elementos que contiene el paquete '" + pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado].getNombre() + "'?", "Eliminar elemento", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dResult == DialogResult.Yes) {
                            
                            // Eliminar actores y sus relaciones
                            for (int ic = 0; ic < pProyecto.Modelo_CasosUso.getNumActores(); ic++) {
                                if (pProyecto.Modelo_CasosUso.Actores[ic].getPaquete() == Global.iIDSeleccionado) {
                                    int iRels = pProyecto.Modelo_CasosUso.getActorNumRelaciones(ic);
                                    if (iRels > 0) {
                                        // Each pass scans the relation list from the start,
                                        // removes the first relation with this actor at either end
                                        // and breaks out. iRels passes therefore remove iRels
                                        // relations, and no scan continues over a list that has
                                        // just shrunk.
                                        for (int j = 0; j < iRels; j++) {
                                            for (int k = 0; k < pProyecto.Modelo_CasosUso.getNumRelaciones(); k++) {
                                                if ((pProyecto.Modelo_CasosUso.Relaciones[k].getTipoElementoA() == Global.ELEMENTO_ACTOR && pProyecto.Modelo_CasosUso.Relaciones[k].getIDElementoA() == ic)||(pProyecto.Modelo_CasosUso.Relaciones[k].getTipoElementoB() == Global.ELEMENTO_ACTOR && pProyecto.Modelo_CasosUso.Relaciones[k].getIDElementoB() == ic)) {
                                                    pProyecto.Modelo_CasosUso.RelacionEliminar(k);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    pProyecto.Modelo_CasosUso.ActorEliminar(ic);
                                    // ic is decremented so the loop checks the same index again
                                    // after ActorEliminar instead of stepping past it.
                                    ic--;
                                }
                            }

                            // Eliminar casos de uso y sus relaciones
                            for (int ic = 0; ic < pProyecto.Modelo_CasosUso.getNumCasosUso(); ic++) {
                                if (pProyecto.Modelo_CasosUso.CasosUso[ic].getPaquete() == Global.iIDSeleccionado) {
                                    int iRels = pProyecto.Modelo_CasosUso.getCasoUsoNumRelaciones(ic);
                                    if (iRels > 0) {
                                        for (int j = 0; j < iRels; j++) {
                                            for (int k = 0; k < pProyecto.Modelo_CasosUso.getNumRelaciones(); k++) {
                                                if ((pProyecto.Modelo_CasosUso.Relaciones[k].getTipoElementoB() == Global.ELEMENTO_CASOUSO && pProyecto.Modelo_CasosUso.Relaciones[k].getIDElementoB() == ic)||(pProyecto.Modelo_CasosUso.Relaciones[k].getTipoElementoA() == Global.ELEMENTO_CASOUSO && pProyecto.Modelo_CasosUso.Relaciones[k].getIDElementoA() == ic)) {
                                                    pProyecto.Modelo_CasosUso.RelacionEliminar(k);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    pProyecto.Modelo_CasosUso.CasoUsoEliminar(ic);
                                    ic--;
                                }
                            }

                        } else if (dResult == DialogResult.No) {
                            // The contents go to the previous package, or to package 1 when
                            // package 0 is being deleted. Package 1 exists because of the
                            // single-package guard above. Example: deleting package 0 sends its
                            // elements to package 1, which the renumbering below turns into 0.
                            int iPaqueteReceptor;
                            if (Global.iIDSeleccionado > 0) {
                                iPaqueteReceptor = Global.iIDSeleccionado - 1;
                            } else {
                                iPaqueteReceptor = 1;
                            }

                            for (int ic = 0; ic < pProyecto.Modelo_CasosUso.getNumActores(); ic++) {
                                if (pProyecto.Modelo_CasosUso.Actores[ic].getPaquete() == Global.iIDSeleccionado) {
                                    pProyecto.Modelo_CasosUso.Actores[ic].setPaquete(iPaqueteReceptor);
                                }
                            }
                            for (int ic = 0; ic < pProyecto.Modelo_CasosUso.getNumCasosUso(); ic++) {
                                if (pProyecto.Modelo_CasosUso.CasosUso[ic].getPaquete() == Global.iIDSeleccionado) {
                                    pProyecto.Modelo_CasosUso.CasosUso[ic].setPaquete(iPaqueteReceptor);
                                }
                            }
                        } else {
                            return;
                        }
                    }
                    // The name is read and logged before PaqueteEliminar, while index
                    // iIDSeleccionado still refers to this package.
                    LineaConsola("[MCU] Eliminado el paquete '" + pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado].getNombre() + "'");
                    pProyecto.Modelo_CasosUso.PaqueteEliminar(Global.iIDSeleccionado);

                    // Elements store package indices, so every index above the deleted one drops
                    // by one. Example: with packages 0 to 3, deleting package 1 moves an element
                    // in package 3 to 2 and leaves one in package 0 unchanged.
                    for (int ic = 0; ic < pProyecto.Modelo_CasosUso.getNumActores(); ic++) {
                        if (pProyecto.Modelo_CasosUso.Actores[ic].getPaquete() > Global.iIDSeleccionado) {
                            pProyecto.Modelo_CasosUso.Actores[ic].setPaquete(pProyecto.Modelo_CasosUso.Actores[ic].getPaquete() - 1);
                        }
                    }
                    for (int ic = 0; ic < pProyecto.Modelo_CasosUso.getNumCasosUso(); ic++) {
                        if (pProyecto.Modelo_CasosUso.CasosUso[ic].getPaquete() > Global.iIDSeleccionado) {
                            pProyecto.Modelo_CasosUso.CasosUso[ic].setPaquete(pProyecto.Modelo_CasosUso.CasosUso[ic].getPaquete() - 1);
                        }
                    }

                    ActualizarListaPaquetes();
                    // Package 0 is the fallback, since at least one package always remains after
                    // the guard above.
                    Global.iIDPaquete = 0;
                    Seleccionar(Global.ELEMENTO_MODELO, -1);
                    break;
                case Global.ELEMENTO_ACTOR:
                    // Deleting an actor needs up to two confirmations: one for the actor, and a
                    // second warning when relations will go with it.
                    dResult = MessageBox.Show("¿Eliminar el actor '" + pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado].getNombre() + "'?", "Eliminar elemento", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dResult == DialogResult.No) {
                        return;
                    }
                    // This count drives both the warning text and the number of removal passes
                    // below.
                    int iRelaciones = pProyecto.Modelo_CasosUso.getActorNumRelaciones(Global.iIDSeleccionado);
                    if (iRelaciones > 0) {
                        string sInformacion = "El actor '" + pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado].getNombre() + "' está implicado en ";
                        // Picks the singular wording for one relation. Example: 3 relations give
                        // "está implicado en 3 relaciones.".
                        if (iRelaciones == 1) {
                            sInformacion += "una relación. ";
                        } else {
                            sInformacion += iRelaciones + " relaciones. ";
                        }
                        sInformacion += "¿Proceder con la eliminación?";

                        dResult = MessageBox.Show(sInformacion, "Eliminar elemento", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (dResult == DialogResult.No) {
                            return;
                        }

                        // Each outer pass removes one relation with the selected actor at end A or
                        // B, then restarts the scan over the shortened list.
                        for (int ic = 0; ic < iRelaciones; ic++) {
                            for (int j = 0; j < pProyecto.Modelo_CasosUso.getNumRelaciones(); j++) {
                                if ((pProyecto.Modelo_CasosUso.Relaciones[j].getTipoElementoA() == Global.ELEMENTO_ACTOR && pProyecto.Modelo_CasosUso.Relaciones[j].getIDElementoA() == Global.iIDSeleccionado)||(pProyecto.Modelo_CasosUso.Relaciones[j].getTipoElementoB() == Global.ELEMENTO_ACTOR && pProyecto.Modelo_CasosUso.Relaciones[j].getIDElementoB() == Global.iIDSeleccionado)) {
                                    pProyecto.Modelo_CasosUso.RelacionEliminar(j);
                                    break;
                                }
                            }
                        }
                    }
                    // The name is logged before ActorEliminar, because after the removal the index
                    // no longer refers to this actor.
                    LineaConsola("[MCU] Eliminado el actor '" + pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado].getNombre() + "'");
                    pProyecto.Modelo_CasosUso.ActorEliminar(Global.iIDSeleccionado);
                    
                    // The selection moves to the model because the removed index no longer refers
                    // to the deleted element.
                    Seleccionar(Global.ELEMENTO_MODELO, -1);
                    break;
                case Global.ELEMENTO_CASOUSO:
                    // Mirrors the actor case, applied to use cases and their relations.
                    dResult = MessageBox.Show("¿Eliminar el caso de uso '" + pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].getNombre() + "'?", "Eliminar elemento", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dResult == DialogResult.No) {
                        return;
                    }
                    // iRelaciones was declared in the actor case. Switch sections share one scope,
                    // so it is reused here.
                    iRelaciones = pProyecto.Modelo_CasosUso.getCasoUsoNumRelaciones(Global.iIDSeleccionado);
                    if (iRelaciones > 0) {
                        string sInformacion = "El caso de uso '" + pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].getNombre() + "' está implicado en ";
                        if (iRelaciones == 1) {
                            sInformacion += "una relación. ";
                        } else {
                            sInformacion += iRelaciones + " relaciones. ";
                        }
                        sInformacion += "¿Proceder con la eliminación?";

                        dResult = MessageBox.Show(sInformacion, "Eliminar elemento", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (dResult == DialogResult.No) {
                            return;
                        }

                        // One relation is removed per pass, the first that has the selected use
                        // case at either end.
                        for (int ic = 0; ic < iRelaciones; ic++) {
                            for (int j = 0; j < pProyecto.Modelo_CasosUso.getNumRelaciones(); j++) {
                                if ((pProyecto.Modelo_CasosUso.Relaciones[j].getTipoElementoB() == Global.ELEMENTO_CASOUSO && pProyecto.Modelo_CasosUso.Relaciones[j].getIDElementoB() == Global.iIDSeleccionado)||(pProyecto.Modelo_CasosUso.Relaciones[j].getTipoElementoA() == Global.ELEMENTO_CASOUSO && pProyecto.Modelo_CasosUso.Relaciones[j].getIDElementoA() == Global.iIDSeleccionado)) {
                                    pProyecto.Modelo_CasosUso.RelacionEliminar(j);
                                    break;
                                }
                            }
                        }
                    }
                    LineaConsola("[MCU] Eliminado el caso de uso '" + pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].getNombre() + "'");
                    pProyecto.Modelo_CasosUso.CasoUsoEliminar(Global.iIDSeleccionado);
                    
                    Seleccionar(Global.ELEMENTO_MODELO, -1);
                    break;
                case Global.ELEMENTO_RELACION:
                    // Builds a "[A -> B]" label from the two endpoints. An endpoint whose type is
                    // not actor is read from CasosUso. Example: actor "Cliente" linked to use case
                    // "Comprar" gives "[Cliente -> Comprar]".
                    string sNombre = "[";
                    if (pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado].getTipoElementoA() == Global.ELEMENTO_ACTOR) {
                        sNombre += pProyecto.Modelo_CasosUso.Actores[pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado].getIDElementoA()].getNombre();
                    } else {
                        sNombre += pProyecto.Modelo_CasosUso.CasosUso[pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado].getIDElementoA()].getNombre();
                    }
                    sNombre += " -> ";
                    if (pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado].getTipoElementoB() == Global.ELEMENTO_ACTOR) {
                        sNombre += pProyecto.Modelo_CasosUso.Actores[pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado].getIDElementoB()].getNombre();
                    } else {
                        sNombre += pProyecto.Modelo_CasosUso.CasosUso[pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado].getIDElementoB()].getNombre();
                    }
                    sNombre += "]";
                    dResult = MessageBox.Show("¿Eliminar la relación '" + sNombre + "'?", "Eliminar elemento", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dResult == DialogResult.No) {
                        return;
                    }
                    // sNombre was built before the removal, so the log line can still name the
                    // endpoints after the relation is gone.
                    pProyecto.Modelo_CasosUso.RelacionEliminar(Global.iIDSeleccionado);
                    LineaConsola("[MCU] Eliminada la relación '" + sNombre + "'");
                    
                    Seleccionar(Global.ELEMENTO_MODELO, -1);
                    break;
            }
            
            // Common refresh for every case that did not return early: model view, diagram, then
            // property grid.
            ActualizarModelo();
            pDiagrama.Refresh();
            ActualizarPropiedades();
        }

        /// <summary>
        /// Abre el cuadro de diálogo de documentación de caso de uso.
        /// </summary>
        private void CasosUso_AccionEspecifica() {
            // Only use cases have documentation, so the action does nothing for any other
            // selection.
            if (Global.iTipoSeleccionado != Global.ELEMENTO_CASOUSO) {
                return;
            }
            // The dialog gets the whole use case model plus the selected index, not the use case
            // object itself.
            DialogoCUDocumentacion dCUDocumentacion = new DialogoCUDocumentacion(pProyecto.Modelo_CasosUso, Global.iIDSeleccionado);
            dCUDocumentacion.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            dCUDocumentacion.Dispose();
        }
        #endregion Casos de Uso
        
        /// <summary>
        /// Actualiza el grid de propiedades.
        /// </summary>
        private void ActualizarPropiedades() {
            // The type icon comes from the tree image list at the selected node's ImageIndex, so
            // it matches the tree icon.
            pbTipo.Image = ilModeloArbol.Images[tnSeleccionado.ImageIndex];
            ActualizarPropiedadesNombre();
            // Mono no recarga la rejilla si se le asigna el mismo objeto que ya muestra
            pgPropiedades.SelectedObject = null;
            // Shared by the domain and use case branches of the relation case to pick the label
            // suffix.
            int iTipo;
            switch(Global.iTipoSeleccionado) {
                case Global.ELEMENTO_MODELO:
                    // The model node has no property adapter, so only the label changes and the
                    // grid stays empty.
                    if (Global.iModeloActual == Global.MODELO_DOMINIO) {
                        lblTipo.Text = "Modelo de dominio";
                    } else {
                        lblTipo.Text = "Modelo de casos de uso";
                    }
                    pgPropiedades.SelectedObject = null;
                    break;
                case Global.ELEMENTO_PAQUETE:
                    lblTipo.Text = "Paquete";
                    // The domain and use case models have separate package lists and separate
                    // adapters; the current model decides which one is loaded.
                    if (Global.iModeloActual == Global.MODELO_DOMINIO) {
                        pcPaqueteDominio.CargarDatos(pProyecto.Modelo_Dominio.Paquetes[Global.iIDSeleccionado]);
                        pgPropiedades.SelectedObject = pcPaqueteDominio;
                    } else {
                        pcPaqueteCasosUso.CargarDatos(pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado]);
                        pgPropiedades.SelectedObject = pcPaqueteCasosUso;
                    }
                    break;
                case Global.ELEMENTO_CLASE:
                    lblTipo.Text = "Clase";
                    // getAsociacion() returns -1 when the class is not an association class. Any
                    // index from 0 up adds " asociación" to the label.
                    if (pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].getAsociacion() > -1) {
                        lblTipo.Text += " asociación";
                    }
                    pcClase.CargarDatos(pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado], pProyecto.Modelo_Dominio);
                    pgPropiedades.SelectedObject = pcClase;
                    break;
                case Global.ELEMENTO_RELACION:
                    lblTipo.Text = "Relación de ";
                    // The same index is read from a different relation list depending on the
                    // current model, each with its own adapter and type constants.
                    if (Global.iModeloActual == Global.MODELO_DOMINIO) {
                        iTipo = pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getTipo();
                        pcRelacionClase.CargarDatos(pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado]);
                        pgPropiedades.SelectedObject = pcRelacionClase;
                        switch (iTipo) {
                            // Plain associations and association-class relations share the same
                            // label text.
                            case Global.RELACION_ASOCIACION:
                            case Global.RELACION_CLASEASOCIACION:
                                lblTipo.Text += "asociación";
                                break;
                            case Global.RELACION_AGREGACION:
                                lblTipo.Text += "agregación";
                                break;
                            case Global.RELACION_COMPOSICION:
                                lblTipo.Text += "composición";
                                break;
                            case Global.RELACION_GENERALIZACION:
                                lblTipo.Text += "generalización";
                                break;
                            case Global.RELACION_DEPENDENCIA:
                                lblTipo.Text += "dependencia";
                                break;
                        }
                    } else {
                        iTipo = pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado].getTipo();
                        pcRelacionCasoUso.CargarDatos(pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado]);
                        pgPropiedades.SelectedObject = pcRelacionCasoUso;
                        switch (iTipo) {
                            case Global.RELACION_CU_ASOCIACION:
                                lblTipo.Text += "asociación";
                                break;
                            case Global.RELACION_CU_INCLUSION:
                                lblTipo.Text += "inclusión";
                                break;
                            case Global.RELACION_CU_EXTENSION:
                                lblTipo.Text += "extensión";
                                break;
                            case Global.RELACION_CU_GENERALIZACION:
                                lblTipo.Text += "generalización";
                                break;
                        }
                    }
                    break;
                case Global.ELEMENTO_ATRIBUTO:
                    lblTipo.Text = "Atributo";
                    // Attribute nodes sit under their class node. The parent's Text is passed as
                    // the class name and its Tag, cast to int, is the class index. iIDSeleccionado
                    // then indexes that class's Atributos.
                    pcAtributo.setClase(tnSeleccionado.Parent.Text);
                    pcAtributo.CargarDatos(pProyecto.Modelo_Dominio.Clases[(int)tnSeleccionado.Parent.Tag].Atributos[Global.iIDSeleccionado]);
                    pgPropiedades.SelectedObject = pcAtributo;
                    break;
                case Global.ELEMENTO_ACTOR:
                    lblTipo.Text = "Actor";
                    pcActor.CargarDatos(pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado], pProyecto.Modelo_CasosUso);
                    pgPropiedades.SelectedObject = pcActor;
                    break;
                case Global.ELEMENTO_CASOUSO:
                    lblTipo.Text = "Caso de uso";
                    pcCasoUso.CargarDatos(pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado], pProyecto.Modelo_CasosUso);
                    pgPropiedades.SelectedObject = pcCasoUso;
                    break;
                // N-ary relations come from the domain model's RelacionesNarias list, and the
                // model is passed along with them.
                case Global.ELEMENTO_RELACIONNARIA:
                    lblTipo.Text = "Relación n-aria";
                    pcRelacionClaseNaria.CargarDatos(pProyecto.Modelo_Dominio.RelacionesNarias[Global.iIDSeleccionado],pProyecto.Modelo_Dominio);
                    pgPropiedades.SelectedObject = pcRelacionClaseNaria;
                    break;
                // Any unhandled kind leaves the grid empty.
                default:
                    pgPropiedades.SelectedObject = null;
                    break;
            }
            // Runs after the grid has been given its object for the selection.
            RecordarValorSeleccionado();
        }

        /// <summary>
        /// Actualiza el control lblNombre de la zona de propiedades.
        /// </summary>
        private void ActualizarPropiedadesNombre() { 
            // Runs before lblNombre.Bounds is read below.
            ColocarControlesPropiedades();
            string sNombre = tnSeleccionado.Text;
            // The text width is estimated at 7.2 pixels per character, minus the label width.
            // Example: 20 characters give 144 px, so against a 120 px label the result is 24 and
            // the name is shortened. Against a 200 px label the result is -56 and the name is
            // kept.
            double dAncho = (sNombre.Length * 7.2) - (lblNombre.Bounds.Width);
            // Names of 10 characters or fewer are never shortened, even when the estimate
            // overflows. Longer names keep their first 10 characters plus "...".
            if (dAncho >= 0 && sNombre.Length > 10) {
                sNombre = sNombre.Substring(0, 10) + "...";
            }
            lblNombre.Text = sNombre;
        }
    }
}
