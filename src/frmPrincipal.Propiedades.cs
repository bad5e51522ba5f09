/*
 * Applies edits made in the main form's property grid and keeps the form's layout in step.
 * PropiedadCambiada receives each edited grid item. It picks the model element from
 * Global.iTipoSeleccionado, Global.iModeloActual and Global.iIDSeleccionado, and copies the
 * matching sheet back into pProyecto through its GuardarDatos. It then refreshes the tree node
 * tnSeleccionado, recomputes relation lines through Diagrama, logs the change to the console and
 * redraws pDiagrama. DiagramaZoom and DiagramaAjustarTam size pDiagrama from the canvas size and
 * zoom, with width and height swapped for the use case model; DiagramaAjustarPosicion then centres
 * it in pnlContenedor. ActualizarEntorno enables the menus and toolbar from bProyectoAbierto and,
 * when a project is open, rebuilds the views.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SET
{
    public partial class frmPrincipal : Form
    {
        #region Propiedades Cambiadas
        /// <summary>
        /// Takes the edited grid item plus its old and new values, and compares their text forms.
        /// Each branch that saves copies its sheet with GuardarDatos before reacting, so later
        /// reads such as pcClase.Nombre already hold the new value.
        /// </summary>
        private void PropiedadCambiada(GridItem giPropiedad, object oValorAnterior, object oValorNuevo)
        {
            string sPropiedad, sValorAnterior, sValorNuevo;
            int iPaquete;

            sPropiedad = giPropiedad.Label;
            sValorAnterior = oValorAnterior.ToString();
            sValorNuevo = oValorNuevo.ToString();
            // For a size edit, the old text is blanked and the new text is built from the
            // TDimensiones. Ancho 120 and Alto 80 give "{Ancho=120, Alto=80}", which is never
            // empty, so a size edit always passes the equality check below.
            if (giPropiedad.Label == "Tamaño")
            {                
                TDimensiones dTamano;

                sValorAnterior = "";
                dTamano = (TDimensiones)oValorNuevo;
                sValorNuevo = "{Ancho=" + dTamano.Ancho + ", Alto=" + dTamano.Alto + "}";
            }
            // The comparison is on text only, so a value retyped unchanged returns here with no
            // save, no tree update and no console line.
            if (sValorAnterior == sValorNuevo)
                return;

            switch (Global.iTipoSeleccionado)
            {
                case CTE.EM_PAQUETE: // paquete
                    switch (sPropiedad)
                    {
                        case "Nombre":
                            if (Global.iModeloActual == CTE.MODELO_DOMINIO) // modelo de dominio
                            {
                                
                                // Every domain package except the selected one is compared by
                                // exact, case-sensitive name. The first match shows the message,
                                // calls ActualizarPropiedades and returns before GuardarDatos, so
                                // the package keeps its old name.
                                for (iPaquete = 0; iPaquete < pProyecto.Modelo_Dominio.getNumPaquetes(); iPaquete++)
                                {
                                    if (iPaquete != Global.iIDSeleccionado &&
                                        pProyecto.Modelo_Dominio.Paquetes[iPaquete].getNombre() == oValorNuevo.ToString())
                                    {
                                        MessageBox.Show("Ya existe el paquete '" + oValorNuevo + "'. No puede haber dos paquetes con el mismo nombre", "Nombre duplicado", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        ActualizarPropiedades();
                                        return;
                                    }
                                }

                                // Guardar datos de PropGrid
                                pcPaqueteDominio.GuardarDatos(pProyecto.Modelo_Dominio.Paquetes[Global.iIDSeleccionado]);

                                // The tree node takes the name from the sheet, which now matches
                                // what was saved into the package.
                                tnSeleccionado.Text = pcPaqueteDominio.Nombre;
                            }
                            else // modelo de casos de uso
                            {
                                // Same duplicate check as above, run over the packages of the use
                                // case model.
                                for (iPaquete = 0; iPaquete < pProyecto.Modelo_CasosUso.getNumPaquetes(); iPaquete++)
                                {
                                    if (iPaquete != Global.iIDSeleccionado &&
                                        pProyecto.Modelo_CasosUso.Paquetes[iPaquete].getNombre() == oValorNuevo.ToString())
                                    {
                                        MessageBox.Show("Ya existe el paquete '" + oValorNuevo + "'. No puede haber dos paquetes con el mismo nombre", "Nombre duplicado", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        ActualizarPropiedades();
                                        return;
                                    }
                                }

                                // Guardar datos de PropGrid
                                pcPaqueteCasosUso.GuardarDatos(pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado]);

                                tnSeleccionado.Text = pcPaqueteCasosUso.Nombre;
                            }
                            // Runs after either model's rename so the name display and the global
                            // package list, copied by ActualizarListaPaquetes, show the new name.
                            ActualizarPropiedadesNombre();
                            ActualizarListaPaquetes();
                            break;
                        case "Descripción":
                            if (Global.iModeloActual == CTE.MODELO_DOMINIO) // modelo de dominio
                            {
                                // Guardar datos de PropGrid
                                pcPaqueteDominio.GuardarDatos(pProyecto.Modelo_Dominio.Paquetes[Global.iIDSeleccionado]);
                            }
                            else // modelo de casos de uso
                            {
                                // Guardar datos de PropGrid
                                pcPaqueteCasosUso.GuardarDatos(pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado]);
                            }
                            break;
                        // A change to the compound position reloads the grid through
                        // ActualizarPropiedades and recomputes the lines of the package's
                        // relations; a change to X or Y alone only recomputes the lines.
                        case "Posición":
                            ActualizarPropiedades();
                            Diagrama.CalcularPaqueteLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                            break;
                        case "X":
                        case "Y":
                            Diagrama.CalcularPaqueteLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                            break;
                        // Width and height are cast to int and written into the Apariencia of the
                        // package at the selected index in Modelo_CasosUso, and the grid is
                        // refreshed to show them.
                        case "Ancho":
                            pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado].Apariencia.setTamX((int)oValorNuevo);
                            pgPropiedades.Refresh();
                            break;
                        case "Alto":
                            pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado].Apariencia.setTamY((int)oValorNuevo);
                            pgPropiedades.Refresh();
                            break;
                    }
                    break;

                // The class sheet is saved for every property before the attribute or class
                // handling below runs.
                case CTE.EM_CLASE: // clase
                    // Guardar datos de PropGrid
                    pcClase.GuardarDatos(pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado]);

                    // A label that starts with '[' names an attribute. Its index is the text
                    // between the first character and the last ']': "[3]" gives Substring(1, 1) =
                    // "3", and "[12]" gives Substring(1, 2) = "12".
                    if (sPropiedad[0] == '[') // propiedad del atributo 'x'
                    {
                        int iAtributo = int.Parse(sPropiedad.Substring(1, sPropiedad.LastIndexOf(']') - 1));

                        // The class sheet has already been saved at this point; a name that the
                        // class reports as existing only stops the rename, after the message and a
                        // grid reload.
                        if (pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].ExisteAtributo((string)oValorNuevo))
                        {
                            MessageBox.Show("Ya existe el atributo '" + oValorNuevo + "'. No puede haber dos atributos con el mismo nombre", "Nombre duplicado", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ActualizarPropiedades();
                            return;
                        }
                        // The rename goes through the class with the parsed index, not through the
                        // sheet.
                        pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].AtributoCambiarNombre(iAtributo, (string)oValorNuevo);
                    }
                    else // propiedad de la clase
                    {
                        switch (sPropiedad)
                        {
                            case "Nombre":
                                // An empty name leaves the tree node with its previous text, but
                                // the name display is still refreshed.
                                if (pcClase.Nombre != "")
                                    tnSeleccionado.Text = pcClase.Nombre;
                                ActualizarPropiedadesNombre();
                                // ActualizarModelo is only called when the class takes part in at
                                // least one relation.
                                if (pProyecto.Modelo_Dominio.getClaseNumRelaciones(Global.iIDSeleccionado) > 0)
                                    ActualizarModelo();
                                break;
                            case "Paquete":
                                if (oValorAnterior != oValorNuevo)
                                    ActualizarModelo();
                                break;
                            // Any change to the class geometry recomputes the lines of the
                            // relations attached to it.
                            case "Posición":
                            case "X":
                            case "Y":
                            case "Tamaño":
                                Diagrama.CalcularClaseLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                                break;
                            // The new width is written into the class appearance before the lines
                            // are recomputed, so the lines use the new size; height follows the
                            // same order.
                            case "Ancho":
                                pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].Apariencia.setTamX((int)oValorNuevo);
                                Diagrama.CalcularClaseLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                                pgPropiedades.Refresh();
                                break;
                            case "Alto":
                                pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].Apariencia.setTamY((int)oValorNuevo);
                                Diagrama.CalcularClaseLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                                pgPropiedades.Refresh();
                                break;
                        }
                    }
                    break;
                // Only domain relations react to individual properties; use case relations are
                // just saved from their sheet.
                case CTE.EM_RELACION: // relación
                    if (Global.iModeloActual == CTE.MODELO_DOMINIO) // modelo de dominio
                    {
                        // Guardar datos de PropGrid
                        pcRelacionClase.GuardarDatos(pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado]);

                        int iSubset;
                        // iSubset holds the index of a related relation as returned by getSubset;
                        // a value above -1 is used as an index into Relaciones.
                        switch (sPropiedad)
                        {
                            case "Tipo":
                                ActualizarModelo();
                                Diagrama.CalcularLineaRelacion(pProyecto, Global.iIDSeleccionado);
                                break;
                            // If the model's getSubset for the selected relation gives an index,
                            // and MultiplicidadMayor(that relation's A, new value) holds, that
                            // relation's A becomes the selected relation's A while its B is kept.
                            // Otherwise, when the result is exactly -1, the relation's own
                            // getSubset is used, with MultiplicidadMayor called in the opposite
                            // argument order.
                            case "Multiplicidad_A":
                                iSubset = pProyecto.Modelo_Dominio.getSubset(Global.iIDSeleccionado);
                                if (iSubset > -1)
                                {
                                    if (Utiles.MultiplicidadMayor(pProyecto.Modelo_Dominio.Relaciones[iSubset].getMultiplicidadA(), oValorNuevo.ToString()))
                                    {
                                        pProyecto.Modelo_Dominio.Relaciones[iSubset].setMultiplicidad(pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getMultiplicidadA(),
                                            pProyecto.Modelo_Dominio.Relaciones[iSubset].getMultiplicidadB());
                                    }
                                }
                                else
                                {
                                    if (iSubset == -1)
                                        iSubset = pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getSubset();

                                    if (iSubset > -1)
                                    {
                                        if (Utiles.MultiplicidadMayor(oValorNuevo.ToString(), pProyecto.Modelo_Dominio.Relaciones[iSubset].getMultiplicidadA()))
                                            pProyecto.Modelo_Dominio.Relaciones[iSubset].setMultiplicidad(pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getMultiplicidadA(),
                                                pProyecto.Modelo_Dominio.Relaciones[iSubset].getMultiplicidadB());
                                    }
                                }
                                break;
                            // Mirror of the Multiplicidad_A case for end B: the other relation's A
                            // is kept and its B is taken from the selected relation when
                            // MultiplicidadMayor holds.
                            case "Multiplicidad_B":
                                iSubset = pProyecto.Modelo_Dominio.getSubset(Global.iIDSeleccionado);
                                if (iSubset > -1)
                                {
                                    if (Utiles.MultiplicidadMayor(pProyecto.Modelo_Dominio.Relaciones[iSubset].getMultiplicidadB(), oValorNuevo.ToString()))
                                    {
                                        pProyecto.Modelo_Dominio.Relaciones[iSubset].setMultiplicidad(pProyecto.Modelo_Dominio.Relaciones[iSubset].getMultiplicidadA(),
                                            pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getMultiplicidadB());
                                    }
                                }
                                else
                                {
                                    if (iSubset == -1)
                                        iSubset = pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getSubset();
                                    if (iSubset > -1)
                                    {
                                        if (Utiles.MultiplicidadMayor(oValorNuevo.ToString(), pProyecto.Modelo_Dominio.Relaciones[iSubset].getMultiplicidadB()))
                                            pProyecto.Modelo_Dominio.Relaciones[iSubset].setMultiplicidad(pProyecto.Modelo_Dominio.Relaciones[iSubset].getMultiplicidadA(),
                                                pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getMultiplicidadB());
                                    }
                                }
                                break;
                            // A qualifier change redraws the relation line straight away.
                            case "Calificador":
                                Diagrama.CalcularLineaRelacion(pProyecto, Global.iIDSeleccionado);
                                pDiagrama.Refresh();
                                break;
                        }
                    }
                    else // modelo de casos de uso
                    {
                        // Guardar datos de PropGrid
                        pcRelacionCasoUso.GuardarDatos(pProyecto.Modelo_CasosUso.Relaciones[Global.iIDSeleccionado]);
                    }
                    break;
                // For attributes, the owning class is found through the index stored in the Tag of
                // the parent tree node, while Global.iIDSeleccionado is the attribute's position
                // inside that class.
                case CTE.EM_ATRIBUTO: // atributo
                    // As on the class sheet, a name another attribute of the class already has is
                    // refused; a change of case of its own name is not.
                    if (sPropiedad == "Nombre" && sValorAnterior.ToLower() != sValorNuevo.ToLower() &&
                        pProyecto.Modelo_Dominio.Clases[(int)tnSeleccionado.Parent.Tag].ExisteAtributo(sValorNuevo))
                    {
                        MessageBox.Show("Ya existe el atributo '" + oValorNuevo + "'. No puede haber dos atributos con el mismo nombre", "Nombre duplicado", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ActualizarPropiedades();
                        return;
                    }
                    // Guardar datos de PropGrid
                    pcAtributo.GuardarDatos(pProyecto.Modelo_Dominio.Clases[(int)tnSeleccionado.Parent.Tag].Atributos[Global.iIDSeleccionado]);

                    switch (sPropiedad)
                    {
                        case "Nombre":
                            tnSeleccionado.Text = pcAtributo.Nombre;
                            ActualizarPropiedadesNombre();
                            break;
                        case "Visibilidad":
                            // The tree icon index is the visibility value plus 11, so a visibility
                            // of 0 selects image 11 and 2 selects image 13; the normal and
                            // selected icons are set alike.
                            tnSeleccionado.ImageIndex = (int)pcAtributo.Visibilidad + 11;
                            tnSeleccionado.SelectedImageIndex = (int)pcAtributo.Visibilidad + 11;
                            pDiagrama.Refresh();
                            break;
                        case "Tipo":
                            pDiagrama.Refresh();
                            break;
                    }
                    break;
                // The actor sheet is saved before the cases below; renaming may then overwrite the
                // saved description with one taken from another actor.
                case CTE.EM_ACTOR: // actor
                    // Guardar datos de PropGrid
                    pcActor.GuardarDatos(pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado]);

                    switch (sPropiedad)
                    {
                        case "Nombre":
                            tnSeleccionado.Text = pcActor.Nombre;
                            ActualizarPropiedadesNombre();
                            
                            // Names are matched ignoring case, and the first other actor with the
                            // same name gives this one its description.
                            for (int iActor = 0; iActor < pProyecto.Modelo_CasosUso.getNumActores(); iActor++)
                            {
                                if (iActor != Global.iIDSeleccionado &&
                                    pcActor.Nombre.ToLower() == pProyecto.Modelo_CasosUso.Actores[iActor].getNombre().ToLower())
                                {
                                    pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado].setDescripcion(
                                        pProyecto.Modelo_CasosUso.Actores[iActor].getDescripcion());
                                    break;
                                }
                            }

                            // The model is rebuilt after a rename only when the actor has
                            // relations.
                            if (pProyecto.Modelo_CasosUso.getActorNumRelaciones(Global.iIDSeleccionado) > 0)
                                ActualizarModelo();
                            break;
                        case "Paquete":
                            ActualizarModelo();
                            break;
                        case "Descripción":
                            // The new description is passed to the model together with the actor's
                            // current name from the sheet, not its index.
                            pProyecto.Modelo_CasosUso.setActorDescripcion(pcActor.Nombre, oValorNuevo.ToString());
                            break;
                        case "Posición":
                        case "X":
                        case "Y":
                            Diagrama.CalcularActorLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                            break;
                    }
                    break;
                // The use case sheet is saved for every property before the cases below.
                case CTE.EM_CASOUSO: // caso de uso
                    // Guardar datos de PropGrid
                    pcCasoUso.GuardarDatos(pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado]);

                    switch (sPropiedad)
                    {
                        case "Nombre":
                            tnSeleccionado.Text = pcCasoUso.Nombre;
                            ActualizarPropiedadesNombre();
                            if (pProyecto.Modelo_CasosUso.getCasoUsoNumRelaciones(Global.iIDSeleccionado) > 0)
                                ActualizarModelo();
                            break;
                        case "Paquete":
                            ActualizarModelo();
                            break;
                        case "Posición":
                        case "X":
                        case "Y":
                        case "Tamaño":
                            Diagrama.CalcularCasoUsoLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                            break;
                        // The new width is stored and the grid refreshed, then the relation lines
                        // are recomputed; the height case follows the same order.
                        case "Ancho":
                            pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].Apariencia.setTamX((int)oValorNuevo);
                            pgPropiedades.Refresh();
                            Diagrama.CalcularCasoUsoLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                            break;
                        case "Alto":
                            pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].Apariencia.setTamY((int)oValorNuevo);
                            pgPropiedades.Refresh();
                            Diagrama.CalcularCasoUsoLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                            break;
                    }
                    break;
                // For n-ary relations only position changes need extra work, which is recomputing
                // the lines to their member classes.
                case CTE.EM_RELACIONNARIA: // relacion n-aria
                    // Guardar datos de PropGrid
                    pcRelacionClaseNaria.GuardarDatos(pProyecto.Modelo_Dominio.RelacionesNarias[Global.iIDSeleccionado]);
                    switch (sPropiedad)
                    {
                        case "Posición":
                        case "X":
                        case "Y":
                            Diagrama.CalcularRelacionNariaLineasRelaciones(pProyecto, Global.iIDSeleccionado);
                            break;
                    }
                    break;
            }
            // Every change that gets past the checks above is logged, for example "[MD] Cliente -
            // Cambio de valor en propiedad 'Nombre': Client -> Cliente". A size change logs an
            // empty old value, and the node text is read after any rename above.
            string sCadena;

            if (Global.iModeloActual == CTE.MODELO_DOMINIO)
                sCadena = "[MD] ";
            else
                sCadena = "[MCU] ";
            sCadena += tnSeleccionado.Text;
            sCadena += " - Cambio de valor en propiedad '" + sPropiedad + "': " + sValorAnterior + " -> " + sValorNuevo;
            LineaConsola(sCadena);

            // The diagram is redrawn once at the end, whichever branch ran.
            pDiagrama.Refresh();
        }
        #endregion
        /// <summary>
        /// Starts from the grandparent of the selected grid item and searches each of its children
        /// for a child whose label equals sPropiedad. With no grandparent, only the first child of
        /// the parent is searched. The first match is selected, RecordarValorSeleccionado is called
        /// and the method returns; if nothing matches, the selection stays as it was.
        /// </summary>
        private void SeleccionarPropiedad(string sPropiedad)
        {
            GridItem giPropiedades, gisPropiedades;
            int i, max;

            giPropiedades = this.pgPropiedades.SelectedGridItem.Parent.Parent;
            if (giPropiedades != null)
            {
                max = giPropiedades.GridItems.Count;
            }
            else
            {
                giPropiedades = this.pgPropiedades.SelectedGridItem.Parent;
                max = 1;
            }
            for (i = 0; i < max; i++)
            {
                gisPropiedades = giPropiedades.GridItems[i];
                int j = 0;
                while (j < gisPropiedades.GridItems.Count && gisPropiedades.GridItems[j].Label != sPropiedad)
                    j++;
                if (j < gisPropiedades.GridItems.Count)
                {
                    gisPropiedades.GridItems[j].Select();
                    RecordarValorSeleccionado();
                    return;
                }
            }
        }
        // fin seleccionar propiedad

        // gestión de la presentacion de la interfaz
        private void ActualizarListaPaquetes()
        {
            // Copies the current model's package count into Global.iPropiedadPaquetes and each
            // package name into Global.sPropiedadPaquetes in order. Entries beyond the new count
            // are not cleared.
            Modelo mListaPaquetes;

            if (Global.iModeloActual == CTE.MODELO_DOMINIO)
                mListaPaquetes = pProyecto.Modelo_Dominio;
            else
                mListaPaquetes = pProyecto.Modelo_CasosUso;
            Global.iPropiedadPaquetes = mListaPaquetes.getNumPaquetes();
            for (int i = 0; i < Global.iPropiedadPaquetes; i++)
                Global.sPropiedadPaquetes[i] = mListaPaquetes.Paquetes[i].getNombre();
        }
        /// <summary>
        /// Collapses the property panel, clears the matching menu and toolbar checks, and recentres
        /// the diagram because the container has changed size.
        /// </summary>
        private void CerrarVistaPropiedades()
        {
            scProyecto2.Panel2Collapsed = true;
            miVerPropiedades.Checked = false;
            tsbVerPropiedades.Checked = false;
            DiagramaAjustarPosicion();
        }
        /// <summary>
        /// Clears all twelve zoom items in the domain and use case menus, then checks the pair for
        /// the value. Any value other than 50, 75, 100, 150 or 200 checks the custom pair. The
        /// percentage is stored in the project and passed to Diagrama as a fraction, so 150 becomes
        /// 1.5.
        /// </summary>
        private void DiagramaZoom(int iZoom)
        {
            tsmiDZoom50.Checked = false;
            tsmiDZoom75.Checked = false;
            tsmiDZoom100.Checked = false;
            tsmiDZoom150.Checked = false;
            tsmiDZoom200.Checked = false;
            tsmiDZoomPer.Checked = false;
            tsmiCUZoom50.Checked = false;
            tsmiCUZoom75.Checked = false;
            tsmiCUZoom100.Checked = false;
            tsmiCUZoom150.Checked = false;
            tsmiCUZoom200.Checked = false;
            tsmiCUZoomPer.Checked = false;

            switch (iZoom)
            {
                case 50:
                    tsmiDZoom50.Checked = true;
                    tsmiCUZoom50.Checked = true;
                    break;
                case 75:
                    tsmiDZoom75.Checked = true;
                    tsmiCUZoom75.Checked = true;
                    break;
                case 100:
                    tsmiDZoom100.Checked = true;
                    tsmiCUZoom100.Checked = true;
                    break;
                case 150:
                    tsmiDZoom150.Checked = true;
                    tsmiCUZoom150.Checked = true;
                    break;
                case 200:
                    tsmiDZoom200.Checked = true;
                    tsmiCUZoom200.Checked = true;
                    break;
                default:
                    tsmiDZoomPer.Checked = true;
                    tsmiCUZoomPer.Checked = true;
                    break;
            }
            pProyecto.setZoom(iZoom);
            Diagrama.setZoom((float)iZoom / 100);

            // The panel size is the canvas size times the zoom, truncated to int: an 800 by 600
            // canvas at 150 gives 1200 by 900.
            float fAncho = (float)pProyecto.getLienzoX() * Diagrama.getZoom(),
                fAlto = (float)pProyecto.getLienzoY() * Diagrama.getZoom(),
                fAux;
            // In the use case model, width and height are swapped, so the same canvas becomes 900
            // wide and 1200 high.
            if (Global.iModeloActual == CTE.MODELO_CU)
            {
                fAux = fAncho;
                fAncho = fAlto;
                fAlto = fAux;
            }
            pDiagrama.Size = new Size((int)fAncho, (int)fAlto);
            DiagramaAjustarPosicion();
            pDiagrama.Refresh();
        }
        /// <summary>
        /// The dialog opens with the current zoom as a whole percentage. Its getZoom value is
        /// applied after it closes, and then the dialog is disposed.
        /// </summary>
        private void DiagramaZoomPersonalizado()
        {
            DialogoZoom dialogo = new DialogoZoom((int)(Diagrama.getZoom() * 100));
            dialogo.ShowDialog();
            DiagramaZoom(dialogo.getZoom());
            dialogo.Dispose();
        }
        /// <summary>
        /// The canvas size is stored and the panel resized, recentred and redrawn only when the
        /// dialog returns OK; the dialog is disposed in either case.
        /// </summary>
        private void DiagramaLienzo()
        {
            DialogoLienzo dialogo = new DialogoLienzo(pProyecto);
            if (dialogo.ShowDialog() == DialogResult.OK)
            {
                // Guardar datos del tamaño del lienzo del diagrama y aplicarlos
                pProyecto.setLienzo(dialogo.getAncho(), dialogo.getAlto());

                DiagramaAjustarTam();
                DiagramaAjustarPosicion();
                pDiagrama.Refresh();
            }
            dialogo.Dispose();
        }
        /// <summary>
        /// Centres the diagram inside pnlContenedor on each axis where there is room. With a
        /// container 1000 wide and a diagram 600 wide, the x position is 400 / 2 = 200; a diagram
        /// wider than the container is placed at 0.
        /// </summary>
        private void DiagramaAjustarPosicion()
        {
            int iMargen;
            int iX = 0, iY = 0;

            iMargen = pnlContenedor.Size.Width - pDiagrama.Size.Width;
            if (iMargen > 0)
                iX = iMargen / 2;

            iMargen = pnlContenedor.Size.Height - pDiagrama.Size.Height;
            if (iMargen > 0)
                iY = iMargen / 2;

            pnlContenedor.AutoScroll = false;
            pDiagrama.Location = new Point(iX, iY);
            pnlContenedor.AutoScroll = true;
        }
        /// <summary>
        /// Same sizing as DiagramaZoom but with the zoom already set in Diagrama, for use after the
        /// canvas size changes.
        /// </summary>
        private void DiagramaAjustarTam()
        {
            pDiagrama.Size = new Size((int)((float)pProyecto.getLienzoX() * Diagrama.getZoom()),
                (int)((float)pProyecto.getLienzoY() * Diagrama.getZoom()));
            // The use case canvas is shown turned, as in DiagramaZoom.
            if (Global.iModeloActual == CTE.MODELO_CU)
                pDiagrama.Size = new Size(pDiagrama.Height, pDiagrama.Width);
        }
        /// <summary>
        /// Hides the diagram panel, then sets the console checks from whether the console panel is
        /// still shown, and recentres the diagram.
        /// </summary>
        private void CerrarVistaDiagrama()
        {
            scProyecto3.Panel1Collapsed = true;
            miVerDiagrama.Checked = false;
            tsbVerDiagrama.Checked = false;
            miVerConsola.Checked = !scProyecto3.Panel2Collapsed;
            tsbVerConsola.Checked = miVerConsola.Checked;
            DiagramaAjustarPosicion();
        }
        /// <summary>
        /// Hides the console panel, then sets the diagram checks from whether the diagram panel is
        /// still shown, and recentres the diagram.
        /// </summary>
        private void CerrarVistaConsola()
        {
            scProyecto3.Panel2Collapsed = true;
            miVerConsola.Checked = false;
            tsbVerConsola.Checked = false;
            miVerDiagrama.Checked = !scProyecto3.Panel1Collapsed;
            tsbVerDiagrama.Checked = miVerDiagrama.Checked;
            DiagramaAjustarPosicion();
        }
        /// <summary>
        /// Every listed menu item, toolbar button and the main split container follow
        /// bProyectoAbierto. The title is reset each time and extended only for an open project,
        /// for example "Software Engineering Tutor - [Biblioteca] - Modelo de dominio".
        /// </summary>
        private void ActualizarEntorno()
        {
            miProyecto.Enabled = bProyectoAbierto;
            tsbPropiedades.Enabled = bProyectoAbierto;
            tsbDominio.Enabled = bProyectoAbierto;
            tsbCasosUso.Enabled = bProyectoAbierto;
            tsbGenerarInforme.Enabled = bProyectoAbierto;
            tsbGenerarPlantilla.Enabled = bProyectoAbierto;
            miVer.Enabled = bProyectoAbierto;
            tsbVerModelo.Enabled = bProyectoAbierto;
            tsbVerPropiedades.Enabled = bProyectoAbierto;
            tsbVerDiagrama.Enabled = bProyectoAbierto;
            tsbVerConsola.Enabled = bProyectoAbierto;
            tsbAsistente.Enabled = bProyectoAbierto;
            miCerrarProyecto.Enabled = bProyectoAbierto;
            miGuardarProyecto.Enabled = bProyectoAbierto;
            tsbGuardar.Enabled = bProyectoAbierto;
            miGuardarProyectoComo.Enabled = bProyectoAbierto;
            scProyecto1.Visible = bProyectoAbierto;
            
            this.Text = "Software Engineering Tutor";
            if (bProyectoAbierto)
            {
                tsbVerModelo.Checked = miVerModelo.Checked;
                tsbVerPropiedades.Checked = miVerPropiedades.Checked;
                tsbVerDiagrama.Checked = miVerDiagrama.Checked;
                tsbVerConsola.Checked = miVerConsola.Checked;
                           
                this.Text = this.Text + " - [" + pProyecto.getNombre() + "]";
                miPropiedades.Text = "Propiedades de '" + pProyecto.getNombre() + "'...";
                tsbPropiedades.ToolTipText = miPropiedades.Text;
                if (Global.iModeloActual == CTE.MODELO_DOMINIO)
                {
                    miProyectoD.Checked = true;
                    miProyectoCU.Checked = false;
                    tsbDominio.Checked = true;
                    tsbCasosUso.Checked = false;
                    this.Text += " - Modelo de dominio";
                }
                else
                {
                    miProyectoD.Checked = false;
                    miProyectoCU.Checked = true;
                    tsbDominio.Checked = false;
                    tsbCasosUso.Checked = true;
                    this.Text += " - Modelo de casos de uso";
                }
                // The scroll position is reset to the top left before the views are rebuilt for
                // the open project.
                pnlContenedor.AutoScrollPosition = new Point(0, 0);
                ActualizarVistas();
            }
        }
        /// <summary>
        /// Rebuilds the model tree, then the property sheet, then redraws the diagram.
        /// </summary>
        private void ActualizarVistas()
        {
            ActualizarModelo();
            ActualizarPropiedades();
            pDiagrama.Refresh();
        }
        /// <summary>
        /// The diagram side's minimum width is half the form width at the time of the call, while
        /// the other two minimums are fixed at 150 pixels.
        /// </summary>
        private void ColocarControlesPrincipal()
        {
            scProyecto1.Panel1MinSize = 150;
            scProyecto1.Panel2MinSize = this.Width / 2;
            scProyecto2.Panel2MinSize = 150;
        }
        /// <summary>
        /// The close button is placed 20 pixels in from the right edge of the model panel, on its
        /// top line.
        /// </summary>
        private void ColocarControlesModelo()
        {
            Point pLocalizacion = new Point(pnlModelo.Width - 20, 0);
            btnModeloX.Location = pLocalizacion;
        }
        /// <summary>
        /// Places the close button 20 pixels in from the right edge, and sizes the name and type
        /// labels to the panel width minus 62 pixels, with heights of 19 and 16.
        /// </summary>
        private void ColocarControlesPropiedades()
        {
            Size sTam;
            sTam = new Size();
            Point pLocalizacion = new Point(pnlPropiedades.Width - 20, 0);
            btnPropiedadesX.Location = pLocalizacion;
            sTam.Width = scProyecto2.Panel2.Width - 62;
            sTam.Height = 19;
            lblNombre.Size = sTam;
            sTam.Height = 16;
            lblTipo.Size = sTam;
        }
        /// <summary>
        /// The diagram's close button sits 24 pixels in from the right edge of the first panel of
        /// scProyecto3.
        /// </summary>
        private void ColocarControlesDiagrama()
        {
            Point pLocalizacion = new Point(scProyecto3.Panel1.Width - 24, 0);
            btnDiagramaX.Location = pLocalizacion;
        }
        /// <summary>
        /// The console's close button sits 20 pixels in from the right edge of pnlConsola.
        /// </summary>
        private void ColocarControlesConsola()
        {
            Point pLocalizacion = new Point(pnlConsola.Width - 20, 0);
            btnConsolaX.Location = pLocalizacion;
        }
        // fin de la gestión de la interfaz
    } // fin de la clase frmPrincipal
} // fin del namespace
