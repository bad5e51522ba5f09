/*
 * Keeps the main form's model tree, context menus and diagram in step with the project's domain
 * and use-case models, and creates, moves and reorders their elements. The selection lives in
 * shared Global fields: type, index, owning class and package, and inflection point. Tree clicks,
 * moves and the New/Up/Down actions all read and write these fields. ActualizarModelo rebuilds the
 * tree from the project, and each node's ImageIndex encodes its element kind so that
 * SeleccionarNodoArbol can turn a click back into Global state. Most edits end the same way:
 * rebuild or patch the tree, call Seleccionar, write a console line, repaint pDiagrama and call
 * ActualizarPropiedades.
 */
namespace SET
{
    using System.Windows.Forms;

    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Appends one line to the console box, then moves the caret to the end of the new text and
        /// scrolls to it so the newest line stays in view.
        /// </summary>
        private void LineaConsola(string sLinea)
        {
            this.tbConsola.Text += sLinea + "\r\n";
            this.tbConsola.Select(this.tbConsola.Text.Length, 0);
            this.tbConsola.ScrollToCaret();
        }

        /// <summary>
        /// Shows a status message and makes the status strip repaint at once, instead of waiting
        /// for the next normal paint.
        /// </summary>
        private void EscribirEstado(string sEstado)
        {
            this.tssInfo.Text = sEstado;
            this.ssEstado.Refresh();
        }

        /// <summary>
        /// Applies a displacement to the element that Global.iTipoSeleccionado and
        /// Global.iIDSeleccionado point at, then recalculates the relation lines attached to it.
        /// Nothing happens while the selected index is below 0. The early returns and the default
        /// case skip the repaint and ActualizarPropiedades at the end.
        /// </summary>
        private void MoverElemento(int iDespX, int iDespY)
        {
            if (Global.iIDSeleccionado >= 0)
            {
                switch (Global.iTipoSeleccionado)
                {
                    case CTE.EM_CLASE:
                    {
                        this.pProyecto.Modelo_Dominio.Clases[Global.iIDSeleccionado].Apariencia.Mover(iDespX, iDespY);
                        // The class's first reflexive relation (both ends on this class) has its
                        // inflection points shifted by the same delta, so the loop moves with the
                        // class. The search stops at the first such relation found.
                        int index = 0;
                        while (index < this.pProyecto.Modelo_Dominio.getNumRelaciones())
                        {
                            if ((this.pProyecto.Modelo_Dominio.Relaciones[index].getIDClaseA() == this.pProyecto.Modelo_Dominio.Relaciones[index].getIDClaseB()) && (this.pProyecto.Modelo_Dominio.Relaciones[index].getIDClaseA() == Global.iIDSeleccionado))
                            {
                                DibujadoRelacion aparienciaReflexiva = this.pProyecto.Modelo_Dominio.Relaciones[index].Apariencia;
                                for (int iInflexion = 0; iInflexion < aparienciaReflexiva.getNumInflexiones(); iInflexion++)
                                {
                                    aparienciaReflexiva.MoverInflexion(iInflexion, iDespX, iDespY);
                                }
                                break;
                            }
                            index++;
                        }
                        // Lines are recalculated after the inflection points move, so a reflexive
                        // line is built from the shifted points.
                        Diagrama.CalcularClaseLineasRelaciones(this.pProyecto, Global.iIDSeleccionado);
                        break;
                    }
                    case CTE.EM_ATRIBUTO:
                    {
                        // For attributes the displacement is a selection step within the class:
                        // horizontal movement is ignored and only the sign of iDespY counts. With
                        // attribute 1 selected in a class of 3, iDespY = -4 selects attribute 0
                        // and iDespY = 2 selects attribute 2. At the first or last attribute the
                        // selection stays where it is.
                        if (iDespY == 0)
                        {
                            return;
                        }
                        // The upper bound is the attribute count of the class in Global.iIDClase,
                        // which SeleccionarNodoArbol takes from the attribute node's parent.
                        if (iDespY <= 0)
                        {
                            if (Global.iIDSeleccionado > 0)
                            {
                                this.Seleccionar(CTE.EM_ATRIBUTO, Global.iIDSeleccionado - 1);
                            }
                        }
                        else if ((Global.iIDSeleccionado + 1) < this.pProyecto.Modelo_Dominio.Clases[Global.iIDClase].getNumAtributos())
                        {
                            this.Seleccionar(CTE.EM_ATRIBUTO, Global.iIDSeleccionado + 1);
                        }
                        break;
                    }
                    case CTE.EM_PAQUETE:
                    {
                        // Packages move only in the use-case model; in the domain model this
                        // returns without moving anything or repainting.
                        if (Global.iModeloActual != CTE.MODELO_CU)
                        {
                            return;
                        }
                        this.pProyecto.Modelo_CasosUso.Paquetes[Global.iIDSeleccionado].Apariencia.Mover(iDespX, iDespY);
                        Diagrama.CalcularPaqueteLineasRelaciones(this.pProyecto, Global.iIDSeleccionado);
                        break;
                    }
                    case CTE.EM_RELACION:
                    {
                        // A domain relation moves only through its selected inflection point,
                        // which needs Global.iIDInflexion to be 0 or more. Only this relation's
                        // line is then recalculated.
                        if ((Global.iIDInflexion < 0) || (Global.iModeloActual != CTE.MODELO_DOMINIO))
                        {
                            return;
                        }
                        this.pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].Apariencia.MoverInflexion(Global.iIDInflexion, iDespX, iDespY);
                        Diagrama.CalcularLineaRelacion(this.pProyecto, Global.iIDSeleccionado);
                        break;
                    }
                    case CTE.EM_ACTOR:
                    {
                        // Actors, use cases and n-ary relations move with no check of the current
                        // model.
                        this.pProyecto.Modelo_CasosUso.Actores[Global.iIDSeleccionado].Apariencia.Mover(iDespX, iDespY);
                        Diagrama.CalcularActorLineasRelaciones(this.pProyecto, Global.iIDSeleccionado);
                        break;
                    }
                    case CTE.EM_CASOUSO:
                    {
                        this.pProyecto.Modelo_CasosUso.CasosUso[Global.iIDSeleccionado].Apariencia.Mover(iDespX, iDespY);
                        Diagrama.CalcularCasoUsoLineasRelaciones(this.pProyecto, Global.iIDSeleccionado);
                        break;
                    }
                    case CTE.EM_RELACIONNARIA:
                    {
                        this.pProyecto.Modelo_Dominio.RelacionesNarias[Global.iIDSeleccionado].Apariencia.Mover(iDespX, iDespY);
                        Diagrama.CalcularRelacionNariaLineasRelaciones(this.pProyecto, Global.iIDSeleccionado);
                        break;
                    }
                    default:
                        return;
                }
                this.pDiagrama.Refresh();
                this.ActualizarPropiedades();
            }
        }

        /// <summary>
        /// Resets the tree for the current model: iModeloActual 0 shows the domain caption and
        /// toolbar, and any other value shows the use-case ones. The tree's nodes and tnRaiz's
        /// children are both cleared before tnRaiz is added back, so the tree ends up holding only
        /// the empty root.
        /// </summary>
        public void InicializarModelo()
        {
            if (Global.iModeloActual == 0)
            {
                this.lblModelo.Text = "Modelo de dominio";
                this.tsModeloD.Visible = true;
                this.tsModeloCU.Visible = false;
            }
            else
            {
                this.lblModelo.Text = "Modelo de casos de uso";
                this.tsModeloCU.Visible = true;
                this.tsModeloD.Visible = false;
            }
            this.tvModelo.Nodes.Clear();
            this.tnRaiz.Nodes.Clear();
            this.tvModelo.Nodes.Add(this.tnRaiz);
        }

        /// <summary>
        /// Rebuilds the whole tree from the project on every call, dropping the earlier nodes, then
        /// expands every node. The creation and reorder methods below call it after a structural
        /// change and before Seleccionar.
        /// </summary>
        public void ActualizarModelo()
        {
            this.InicializarModelo();
            if (Global.iModeloActual == 0)
            {
                this.ActualizarModeloDominio();
            }
            else
            {
                this.ActualizarModeloCasosUso();
            }
            this.tvModelo.ExpandAll();
        }

        /// <summary>
        /// Builds the domain tree in three passes. The first stores one template node per binary
        /// relation in tnRelacionesD, at the relation's index, without adding it to the tree. The
        /// second gives each package a root child holding its classes, and each class holds its
        /// attributes plus clones of the relations that touch it. The third gives each n-ary
        /// relation a root child holding clones of the relations whose B end is that n-ary
        /// relation.
        /// </summary>
        private void ActualizarModeloDominio()
        {
            int index = 0;
            while (index < this.pProyecto.Modelo_Dominio.getNumRelaciones())
            {
                RelacionClase relacion = this.pProyecto.Modelo_Dominio.Relaciones[index];
                int idClaseA = relacion.getIDClaseA();
                int idClaseB = relacion.getIDClaseB();
                // The B end is a class index when getTipoElementoB is EM_CLASE and otherwise an
                // index into RelacionesNarias. Either way the label reads like "[Pedido ->
                // Cliente]".
                string sNombre = (relacion.getTipoElementoB() == CTE.EM_CLASE)
                    ? ("[" + this.pProyecto.Modelo_Dominio.Clases[idClaseA].getNombre() + " -> " + this.pProyecto.Modelo_Dominio.Clases[idClaseB].getNombre() + "]")
                    : ("[" + this.pProyecto.Modelo_Dominio.Clases[idClaseA].getNombre() + " -> " + this.pProyecto.Modelo_Dominio.RelacionesNarias[idClaseB].getNombre() + "]");

                this.tnRelacionesD[index] = new TreeNode(sNombre);
                // Package, class and attribute tags are array indices, while relation tags come
                // from getID().
                this.tnRelacionesD[index].Tag = relacion.getID();
                // The icon encodes the relation kind for SeleccionarNodoArbol. Association classes
                // use 6, dependencies use 10 and any other type uses getTipo() + 6, so another
                // type of value 2 gives 8. Icons 6 to 10 are all read back as EM_RELACION.
                switch (relacion.getTipo())
                {
                    case CTE.RL_CLASEASOCIACION:
                        this.tnRelacionesD[index].ImageIndex = 6;
                        this.tnRelacionesD[index].SelectedImageIndex = 6;
                        break;

                    case CTE.RL_DEPENDENCIA:
                        this.tnRelacionesD[index].ImageIndex = 10;
                        this.tnRelacionesD[index].SelectedImageIndex = 10;
                        break;

                    default:
                        this.tnRelacionesD[index].ImageIndex = relacion.getTipo() + 6;
                        this.tnRelacionesD[index].SelectedImageIndex = relacion.getTipo() + 6;
                        break;
                }
                index++;
            }

            for (int iPaquete = 0; iPaquete < this.pProyecto.Modelo_Dominio.getNumPaquetes(); iPaquete++)
            {
                // Package nodes use icon 1 and are tagged with the package index. Only classes
                // whose getPaquete() equals that index are placed beneath them.
                this.tnPaquetesD[iPaquete] = new TreeNode(this.pProyecto.Modelo_Dominio.Paquetes[iPaquete].getNombre(), 1, 1);
                this.tnPaquetesD[iPaquete].Tag = iPaquete;
                this.tnRaiz.Nodes.Add(this.tnPaquetesD[iPaquete]);
                for (int iClase = 0; iClase < this.pProyecto.Modelo_Dominio.getNumClases(); iClase++)
                {
                    Clase claseActual = this.pProyecto.Modelo_Dominio.Clases[iClase];
                    if (claseActual.getPaquete() == iPaquete)
                    {
                        this.tnClases[iClase] = new TreeNode(this.pProyecto.Modelo_Dominio.Clases[iClase].getNombre(), 2, 2);
                        this.tnClases[iClase].Tag = iClase;
                        // Classes whose getAsociacion() is above -1 get icon 3 instead of 2; both
                        // icons decode to EM_CLASE.
                        if (claseActual.getAsociacion() > -1)
                        {
                            this.tnClases[iClase].ImageIndex = 3;
                            this.tnClases[iClase].SelectedImageIndex = 3;
                        }
                        this.tnPaquetesD[iPaquete].Nodes.Add(this.tnClases[iClase]);
                        for (int iAtributo = 0; iAtributo < claseActual.getNumAtributos(); iAtributo++)
                        {
                            // Attribute icons are visibility + 11, and SeleccionarNodoArbol maps
                            // only 11 to 13 back to EM_ATRIBUTO, so only visibilities 0 to 2
                            // round-trip. Attribute tags are indices within their own class; the
                            // class comes from the parent node's tag.
                            this.tnAtributos[iAtributo] = new TreeNode(claseActual.Atributos[iAtributo].getNombre());
                            this.tnAtributos[iAtributo].Tag = iAtributo;
                            this.tnAtributos[iAtributo].ImageIndex = claseActual.Atributos[iAtributo].getVisibilidad() + 11;
                            this.tnAtributos[iAtributo].SelectedImageIndex = claseActual.Atributos[iAtributo].getVisibilidad() + 11;
                            this.tnClases[iClase].Nodes.Add(this.tnAtributos[iAtributo]);
                        }
                        for (int iRelacion = 0; iRelacion < this.pProyecto.Modelo_Dominio.getNumRelaciones(); iRelacion++)
                        {
                            RelacionClase relacion = this.pProyecto.Modelo_Dominio.Relaciones[iRelacion];
                            // A relation is listed under its A class, and under its B class only
                            // when B is a class rather than an n-ary relation. A reflexive
                            // relation matches once and so appears once. Each placement is a clone
                            // because a TreeNode can belong to only one parent.
                            if ((relacion.getIDClaseA() == iClase) || ((relacion.getIDClaseB() == iClase) && (relacion.getTipoElementoB() == CTE.EM_CLASE)))
                            {
                                this.tnClases[iClase].Nodes.Add((TreeNode) this.tnRelacionesD[iRelacion].Clone());
                            }
                        }
                    }
                }
            }

            for (int iNaria = 0; iNaria < this.pProyecto.Modelo_Dominio.getNumRelacionesNarias(); iNaria++)
            {
                RelacionClaseNaria relacionNaria = this.pProyecto.Modelo_Dominio.RelacionesNarias[iNaria];
                // Image 18 marks an n-ary relation; selection maps it to type 7.
                this.tnRelacionesDN[iNaria] = new TreeNode(relacionNaria.getNombre(), 18, 18);
                this.tnRelacionesDN[iNaria].Tag = relacionNaria.getID();
                this.tnRaiz.Nodes.Add(this.tnRelacionesDN[iNaria]);
                // Relations that point at this n-ary relation are listed here and also under their
                // A class from the previous pass.
                for (int iRelacion = 0; iRelacion < this.pProyecto.Modelo_Dominio.getNumRelaciones(); iRelacion++)
                {
                    RelacionClase relacion = this.pProyecto.Modelo_Dominio.Relaciones[iRelacion];
                    if ((relacion.getTipoElementoB() == CTE.EM_RELACIONNARIA) && (relacion.getIDClaseB() == iNaria))
                    {
                        this.tnRelacionesDN[iNaria].Nodes.Add((TreeNode) this.tnRelacionesD[iRelacion].Clone());
                    }
                }
            }
        }

        /// <summary>
        /// Builds the use-case tree. It first makes a template node for every relation, then adds
        /// each package's actors followed by its use cases. Each actor and use case holds clones of
        /// the relations that name it at either end.
        /// </summary>
        private void ActualizarModeloCasosUso()
        {
            ElementoModelo elementoA = null;
            ElementoModelo elementoB = null;
            int index = 0;
            while (index < this.pProyecto.Modelo_CasosUso.getNumRelaciones())
            {
                RelacionCasoUso relacion = this.pProyecto.Modelo_CasosUso.Relaciones[index];
                // Either end of a relation may be an actor or a use case, so each end is looked up
                // in the array that matches its own type.
                int tipoElementoA = relacion.getTipoElementoA();
                if (tipoElementoA == CTE.EM_ACTOR)
                {
                    elementoA = this.pProyecto.Modelo_CasosUso.Actores[relacion.getIDElementoA()];
                }
                else if (tipoElementoA == CTE.EM_CASOUSO)
                {
                    elementoA = this.pProyecto.Modelo_CasosUso.CasosUso[relacion.getIDElementoA()];
                }
                int tipoElementoB = relacion.getTipoElementoB();
                if (tipoElementoB == CTE.EM_ACTOR)
                {
                    elementoB = this.pProyecto.Modelo_CasosUso.Actores[relacion.getIDElementoB()];
                }
                else if (tipoElementoB == CTE.EM_CASOUSO)
                {
                    elementoB = this.pProyecto.Modelo_CasosUso.CasosUso[relacion.getIDElementoB()];
                }
                string sNombre = "[" + elementoA.getNombre() + " -> " + elementoB.getNombre() + "]";
                this.tnRelacionesCU[index] = new TreeNode(sNombre);
                this.tnRelacionesCU[index].Tag = relacion.getID();
                // Relation icons are getTipo() + 14, and SeleccionarNodoArbol reads 14 to 17 as
                // EM_RELACION, which covers types 0 to 3.
                this.tnRelacionesCU[index].ImageIndex = relacion.getTipo() + 14;
                this.tnRelacionesCU[index].SelectedImageIndex = relacion.getTipo() + 14;
                index++;
            }

            for (int iPaquete = 0; iPaquete < this.pProyecto.Modelo_CasosUso.getNumPaquetes(); iPaquete++)
            {
                this.tnPaquetesCU[iPaquete] = new TreeNode(this.pProyecto.Modelo_CasosUso.Paquetes[iPaquete].getNombre(), 1, 1);
                this.tnPaquetesCU[iPaquete].Tag = iPaquete;
                this.tnRaiz.Nodes.Add(this.tnPaquetesCU[iPaquete]);

                // Actors use icon 4 and use cases icon 5. Every relation is checked for each of
                // them, so an actor-to-use-case relation shows under both ends, whatever packages
                // they are in.
                for (int iActor = 0; iActor < this.pProyecto.Modelo_CasosUso.getNumActores(); iActor++)
                {
                    Actor actor = this.pProyecto.Modelo_CasosUso.Actores[iActor];
                    if (actor.getPaquete() == iPaquete)
                    {
                        this.tnActores[iActor] = new TreeNode(this.pProyecto.Modelo_CasosUso.Actores[iActor].getNombre(), 4, 4);
                        this.tnActores[iActor].Tag = iActor;
                        this.tnPaquetesCU[iPaquete].Nodes.Add(this.tnActores[iActor]);
                        for (int iRelacion = 0; iRelacion < this.pProyecto.Modelo_CasosUso.getNumRelaciones(); iRelacion++)
                        {
                            RelacionCasoUso relacionActor = this.pProyecto.Modelo_CasosUso.Relaciones[iRelacion];
                            if (((relacionActor.getTipoElementoA() == CTE.EM_ACTOR) && (relacionActor.getIDElementoA() == iActor)) || ((relacionActor.getTipoElementoB() == CTE.EM_ACTOR) && (relacionActor.getIDElementoB() == iActor)))
                            {
                                this.tnActores[iActor].Nodes.Add((TreeNode) this.tnRelacionesCU[iRelacion].Clone());
                            }
                        }
                    }
                }

                for (int iCasoUso = 0; iCasoUso < this.pProyecto.Modelo_CasosUso.getNumCasosUso(); iCasoUso++)
                {
                    CasoUso casoUso = this.pProyecto.Modelo_CasosUso.CasosUso[iCasoUso];
                    if (casoUso.getPaquete() == iPaquete)
                    {
                        this.tnCasosUso[iCasoUso] = new TreeNode(this.pProyecto.Modelo_CasosUso.CasosUso[iCasoUso].getNombre(), 5, 5);
                        this.tnCasosUso[iCasoUso].Tag = iCasoUso;
                        this.tnPaquetesCU[iPaquete].Nodes.Add(this.tnCasosUso[iCasoUso]);
                        for (int iRelacion = 0; iRelacion < this.pProyecto.Modelo_CasosUso.getNumRelaciones(); iRelacion++)
                        {
                            RelacionCasoUso relacionCasoUso = this.pProyecto.Modelo_CasosUso.Relaciones[iRelacion];
                            if (((relacionCasoUso.getTipoElementoA() == CTE.EM_CASOUSO) && (relacionCasoUso.getIDElementoA() == iCasoUso)) || ((relacionCasoUso.getTipoElementoB() == CTE.EM_CASOUSO) && (relacionCasoUso.getIDElementoB() == iCasoUso)))
                            {
                                this.tnCasosUso[iCasoUso].Nodes.Add((TreeNode) this.tnRelacionesCU[iRelacion].Clone());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets both models' context-menu items from the selection type. Each handled type returns
        /// early, so only unhandled types, such as the model root or no selection (-1), reach the
        /// reset at the end.
        /// </summary>
        private void ActualizarMenuContextual()
        {
            switch (Global.iTipoSeleccionado)
            {
                case CTE.EM_CLASE:
                {
                    this.tssSeparadorD.Visible = true;
                    this.tsmiEspecificoD.Text = "'" + this.tnSeleccionado.Text + "': Nuevo atributo";
                    this.tsmiEspecificoD.Visible = true;
                    // Derived classes take precedence. The second item offers aligning derived
                    // classes when there are more than one, otherwise aggregated classes when
                    // there are more than one, and otherwise it is hidden. With 2 derived and 3
                    // aggregated classes it offers aligning the derived ones.
                    if (this.pProyecto.Modelo_Dominio.getNumClasesDerivadas(Global.iIDSeleccionado) > 1)
                    {
                        this.tsmiEspecifico2D.Text = "'" + this.tnSeleccionado.Text + "': Alinear clases derivadas";
                        this.tsmiEspecifico2D.Visible = true;
                    }
                    else if (this.pProyecto.Modelo_Dominio.getNumClasesAgregadas(Global.iIDSeleccionado) > 1)
                    {
                        this.tsmiEspecifico2D.Text = "'" + this.tnSeleccionado.Text + "': Alinear clases agregadas";
                        this.tsmiEspecifico2D.Visible = true;
                    }
                    else
                    {
                        this.tsmiEspecifico2D.Visible = false;
                    }
                    this.tsmiEliminarD.Visible = true;
                    return;
                }
                case CTE.EM_RELACION:
                {
                    // In the use-case model a relation offers only delete; the domain branch below
                    // adds the inflection-point items.
                    if (Global.iModeloActual != CTE.MODELO_DOMINIO)
                    {
                        this.tssSeparadorCU.Visible = false;
                        this.tsmiEliminarCU.Visible = true;
                        this.tsmiEspecificoCU.Visible = false;
                        return;
                    }
                    this.tssSeparadorD.Visible = true;
                    this.tsmiEspecificoD.Text = "'" + this.tnSeleccionado.Text + "': Establecer punto de inflexión";
                    this.tsmiEspecificoD.Visible = true;
                    // The second item's wording depends on getReflexiva: reflexive relations get
                    // "Reestablecer", others "Eliminar", for their inflection points.
                    if (this.pProyecto.Modelo_Dominio.Relaciones[Global.iIDSeleccionado].getReflexiva())
                    {
                        this.tsmiEspecifico2D.Text = "'" + this.tnSeleccionado.Text + "': Reestablecer puntos de inflexión";
                    }
                    else
                    {
                        this.tsmiEspecifico2D.Text = "'" + this.tnSeleccionado.Text + "': Eliminar puntos de inflexión";
                    }
                    this.tsmiEspecifico2D.Visible = true;
                    this.tsmiEliminarD.Visible = true;
                    return;
                }
                case CTE.EM_PAQUETE:
                case CTE.EM_ATRIBUTO:
                case CTE.EM_RELACIONNARIA:
                {
                    // Packages, attributes and n-ary relations share one layout across both menus:
                    // delete and new use case are shown, and the specific items are hidden.
                    this.tssSeparadorD.Visible = false;
                    this.tssSeparadorCU.Visible = false;
                    this.tsmiEspecificoD.Visible = false;
                    this.tsmiEspecifico2D.Visible = false;
                    this.tsmiEliminarD.Visible = true;
                    this.tsmiNuevoActor.Visible = false;
                    this.tsmiNuevoCasoUso.Visible = true;
                    this.tsmiEliminarCU.Visible = true;
                    this.tsmiEspecificoCU.Visible = false;
                    return;
                }
                case CTE.EM_ACTOR:
                {
                    this.tssSeparadorCU.Visible = false;
                    this.tsmiNuevoActor.Visible = true;
                    this.tsmiNuevoCasoUso.Visible = false;
                    this.tsmiEliminarCU.Visible = true;
                    this.tsmiEspecificoCU.Visible = false;
                    return;
                }
                case CTE.EM_CASOUSO:
                {
                    this.tssSeparadorCU.Visible = true;
                    this.tsmiNuevoActor.Visible = false;
                    this.tsmiNuevoCasoUso.Visible = true;
                    this.tsmiEliminarCU.Visible = true;
                    this.tsmiEspecificoCU.Text = "'" + this.tnSeleccionado.Text + "': Documentación";
                    this.tsmiEspecificoCU.Visible = true;
                    return;
                }
            }
            // Fallback layout: both delete items and all specific items are hidden, and the
            // new-actor item is shown.
            this.tssSeparadorD.Visible = false;
            this.tssSeparadorCU.Visible = false;
            this.tsmiEspecificoD.Visible = false;
            this.tsmiEspecifico2D.Visible = false;
            this.tsmiEliminarD.Visible = false;
            this.tsmiNuevoActor.Visible = true;
            this.tsmiNuevoCasoUso.Visible = false;
            this.tsmiEliminarCU.Visible = false;
            this.tsmiEspecificoCU.Visible = false;
        }

        /// <summary>
        /// Turns a tree node into Global selection state. The node's Tag becomes the selected
        /// index. Its ImageIndex, set when the tree was built, decides the element type and, where
        /// needed, the owning package or class read from ancestor tags. Unknown icons reset both
        /// type and index to -1.
        /// </summary>
        private void SeleccionarNodoArbol(TreeNode tnNodo, System.Windows.Forms.MouseButtons mbBoton)
        {
            this.tnSeleccionado = tnNodo;
            // The Tag is unboxed as int before the icon is examined, so the node must carry an int
            // Tag.
            Global.iIDSeleccionado = (int)this.tnSeleccionado.Tag;

            switch (this.tnSeleccionado.ImageIndex)
            {
                case 0:
                    Global.iTipoSeleccionado = CTE.EM_MODELO;
                    break;
                case 1:
                    Global.iTipoSeleccionado = CTE.EM_PAQUETE;
                    Global.iIDPaquete = Global.iIDSeleccionado;
                    break;
                case 2:
                case 3:
                    Global.iTipoSeleccionado = CTE.EM_CLASE;
                    break;
                case 4:
                    Global.iTipoSeleccionado = CTE.EM_ACTOR;
                    // Actor and use-case nodes sit directly under a package node, so the parent's
                    // tag is the package index.
                    Global.iIDPaquete = (int)this.tnSeleccionado.Parent.Tag;
                    break;
                case 5:
                    Global.iTipoSeleccionado = CTE.EM_CASOUSO;
                    Global.iIDPaquete = (int)this.tnSeleccionado.Parent.Tag;
                    break;
                case 11:
                case 12:
                case 13:
                    Global.iTipoSeleccionado = CTE.EM_ATRIBUTO;
                    // An attribute's parent is its class node, and that tag becomes
                    // Global.iIDClase, which later attribute moves and swaps rely on.
                    Global.iIDClase = (int)this.tnSeleccionado.Parent.Tag;
                    break;
                case 18:
                    Global.iTipoSeleccionado = CTE.EM_RELACIONNARIA;
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 14:
                case 15:
                case 16:
                case 17:
                    Global.iTipoSeleccionado = CTE.EM_RELACION;
                    // A relation clone under a class, actor or use case sits two levels below a
                    // package, so its grandparent's tag is that package's index.
                    Global.iIDPaquete = (int)this.tnSeleccionado.Parent.Parent.Tag;
                    break;
                default:
                    Global.iTipoSeleccionado = -1;
                    Global.iIDSeleccionado = -1;
                    break;
            }
            // A right click does not change a TreeView's selection on its own, so the node is
            // selected here explicitly.
            if (mbBoton == System.Windows.Forms.MouseButtons.Right)
            {
                this.tvModelo.SelectedNode = tnNodo;
            }
            // The flag is reset to false before the menu, diagram and property refreshes run.
            this.bDiagramaClick = false;
            this.ActualizarMenuContextual();
            this.pDiagrama.Refresh();
            this.ActualizarPropiedades();
        }

        /// <summary>
        /// Hides the model tree by collapsing the splitter's first panel and unchecks both the menu
        /// and toolbar toggles. The diagram's position is then adjusted to the changed layout.
        /// </summary>
        private void CerrarVistaModelo()
        {
            this.scProyecto1.Panel1Collapsed = true;
            this.miVerModelo.Checked = false;
            this.tsbVerModelo.Checked = false;
            this.DiagramaAjustarPosicion();
        }

        /// <summary>
        /// Adds a domain package named from the current count, for example count 5 gives
        /// "Paquete_05" and count 123 gives "Paquete_123". The limit is CTE.MAX packages.
        /// </summary>
        private void Dominio_NuevoPaquete()
        {
            if (this.pProyecto.Modelo_Dominio.getNumPaquetes() == CTE.MAX)
            {
                MessageBox.Show("Se ha alcanzado el número máximo de paquetes soportado", "Nuevo paquete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                int iIDNuevo = this.pProyecto.Modelo_Dominio.getNumPaquetes();
                string sNombre = "Paquete_" + iIDNuevo.ToString("00");
                // The tree node is added before PaqueteNuevo and uses the count taken before it as
                // both array index and Tag, the value SeleccionarNodoArbol later reads back.
                this.tnPaquetesD[iIDNuevo] = new TreeNode(sNombre, 1, 1);
                this.tnPaquetesD[iIDNuevo].Tag = iIDNuevo;
                this.tnRaiz.Nodes.Add(this.tnPaquetesD[iIDNuevo]);
                this.pProyecto.Modelo_Dominio.PaqueteNuevo(sNombre);
                this.Seleccionar(CTE.EM_PAQUETE, iIDNuevo);
                this.LineaConsola("[MD] Nuevo paquete: " + sNombre);
                this.ActualizarListaPaquetes();
                this.pDiagrama.Refresh();
                this.ActualizarPropiedades();
                // After selecting the new package, the property grid gets focus on its Nombre
                // property.
                this.SeleccionarPropiedad("Nombre");
                this.pgPropiedades.Focus();
            }
        }

        /// <summary>
        /// Adds a class named from the current count, so 4 existing classes give "Clase_04" at
        /// index 4. The class goes into a package taken from the tree selection and is placed on
        /// the diagram. Passing two values sets x and y; with fewer,
        /// Diagrama.CalcularPosicionNuevaClase picks the position. When CTE.MAX classes exist it
        /// only shows a message.
        /// </summary>
        private void Dominio_NuevaClase(params int[] iPosicion)
        {
            if (this.pProyecto.Modelo_Dominio.getNumClases() != CTE.MAX)
            {
                int iPosY;
                int iPosX;
                int iClase;
                int iPaquete;
                // The package name is read from the selected node or an ancestor and resolved with
                // getPaqueteID: the package node itself, a class's parent, or a relation's or
                // attribute's grandparent. No selection, or any other type, gives package 0. With
                // an attribute selected under a class in package P, the new class goes into P.
                if (this.tnSeleccionado == null)
                {
                    iPaquete = 0;
                }
                else if (Global.iTipoSeleccionado == CTE.EM_PAQUETE)
                {
                    iPaquete = this.pProyecto.Modelo_Dominio.getPaqueteID(this.tnSeleccionado.Text);
                }
                else if (Global.iTipoSeleccionado == CTE.EM_CLASE)
                {
                    iPaquete = this.pProyecto.Modelo_Dominio.getPaqueteID(this.tnSeleccionado.Parent.Text);
                }
                else if ((Global.iTipoSeleccionado == CTE.EM_RELACION) || (Global.iTipoSeleccionado == CTE.EM_ATRIBUTO))
                {
                    iPaquete = this.pProyecto.Modelo_Dominio.getPaqueteID(this.tnSeleccionado.Parent.Parent.Text);
                }
                else
                {
                    iPaquete = 0;
                }
                iClase = this.pProyecto.Modelo_Dominio.getNumClases();
                string sNombre = "Clase_" + iClase.ToString("00");
                this.tnClases[iClase] = new TreeNode(sNombre, 2, 2);
                this.tnClases[iClase].Tag = iClase;
                // The package node is expanded so the new class node is visible in the tree.
                this.tnPaquetesD[iPaquete].Nodes.Add(this.tnClases[iClase]);
                this.tnPaquetesD[iPaquete].Expand();
                this.pProyecto.Modelo_Dominio.ClaseNueva(sNombre, iPaquete);
                if (iPosicion.Length < 2)
                {
                    Diagrama.CalcularPosicionNuevaClase(this.pProyecto, out iPosX, out iPosY);
                }
                else
                {
                    iPosX = iPosicion[0];
                    iPosY = iPosicion[1];
                }
                // The new appearance gets the default size and the width and height limits before
                // the optional AjustarTamClase, which runs only when bDAjustar is set.
                this.pProyecto.Modelo_Dominio.Clases[iClase].Apariencia.setPos(iPosX, iPosY);
                this.pProyecto.Modelo_Dominio.Clases[iClase].Apariencia.setTam(CTE.TM_X, CTE.TM_Y);
                this.pProyecto.Modelo_Dominio.Clases[iClase].Apariencia.setLimitesAncho(CTE.TM_X_MINIMO, CTE.TM_X_MAXIMO);
                this.pProyecto.Modelo_Dominio.Clases[iClase].Apariencia.setLimitesAlto(CTE.TM_Y_MINIMO, CTE.TM_Y_MAXIMO);
                if (Global.cConfig.bDAjustar)
                {
                    Diagrama.AjustarTamClase(this.pProyecto, iClase);
                }
                this.Seleccionar(CTE.EM_CLASE, iClase);
                this.LineaConsola("[MD] Nueva clase: " + sNombre);
                this.pDiagrama.Refresh();
                this.ActualizarPropiedades();
                this.SeleccionarPropiedad("Nombre");
                this.pgPropiedades.Focus();
            }
            else
            {
                MessageBox.Show("Se ha alcanzado el número máximo de clases soportado", "Nueva clase", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the domain relation dialog, starting from the selected class or from class 0, and
        /// applies its result. The dialog returns the created index and its kind, and -1 means
        /// nothing was created. An EM_RELACION result indexes Relaciones; any other kind indexes
        /// RelacionesNarias.
        /// </summary>
        private void Dominio_NuevaRelacion()
        {
            if (this.pProyecto.Modelo_Dominio.getNumClases() == 0)
            {
                MessageBox.Show("No se puede establecer una relación entre clases puesto que el modelo actual no contiene ninguna", "Nueva relación", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.pProyecto.Modelo_Dominio.getNumRelaciones() == CTE.MAX)
            {
                MessageBox.Show("Se ha alcanzado el número máximo de relaciones soportado", "Nueva relación", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                int iIDClaseOrigen = (Global.iTipoSeleccionado != CTE.EM_CLASE) ? 0 : Global.iIDSeleccionado;
                DialogoRelacionDominio dialogo = new DialogoRelacionDominio(this.pProyecto, iIDClaseOrigen);
                dialogo.ShowDialog();
                int relacionCreada = dialogo.getRelacionCreada();
                int tipoRelacionCreada = dialogo.getTipoRelacionCreada();
                if (relacionCreada != -1)
                {
                    if (tipoRelacionCreada == CTE.EM_RELACION)
                    {
                        this.LineaConsola("[MD] Nueva relación: " + this.pProyecto.Modelo_Dominio.Clases[this.pProyecto.Modelo_Dominio.Relaciones[relacionCreada].getIDClaseA()].getNombre() + 
                            " -> " + this.pProyecto.Modelo_Dominio.Clases[this.pProyecto.Modelo_Dominio.Relaciones[relacionCreada].getIDClaseB()].getNombre());
                    }
                    else
                    {
                        this.LineaConsola("[MD] Nueva relación N-aria: " + this.pProyecto.Modelo_Dominio.RelacionesNarias[relacionCreada].getNombre());
                    }
                    // The tree is rebuilt before selection because relation nodes are made only by
                    // ActualizarModeloDominio. The line for the returned index is recalculated
                    // after that.
                    this.ActualizarModelo();
                    this.Seleccionar(tipoRelacionCreada, relacionCreada);
                    Diagrama.CalcularLineaRelacion(this.pProyecto, relacionCreada);
                    this.pDiagrama.Refresh();
                    this.ActualizarPropiedades();
                }
            }
        }

        /// <summary>
        /// Adds a private string attribute to the selected class, or to the class owning the
        /// selected attribute (Global.iIDClase). A class can hold up to 200 attributes.
        /// </summary>
        private void Dominio_NuevoAtributo()
        {
            if ((Global.iTipoSeleccionado != CTE.EM_CLASE) && (Global.iTipoSeleccionado != CTE.EM_ATRIBUTO))
            {
                MessageBox.Show("Para crear un atributo debe haber sido seleccionada una clase", "Nuevo atributo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                int iClase = (Global.iTipoSeleccionado != CTE.EM_CLASE) ? Global.iIDClase : Global.iIDSeleccionado;
                if (this.pProyecto.Modelo_Dominio.Clases[iClase].getNumAtributos() == 200)
                {
                    MessageBox.Show("Se ha alcanzado el número máximo de atributos soportado para una clase", "Nuevo atributo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The new attribute's index equals the previous count, for example 3
                    // attributes give "Atr_03" at index 3.
                    int iAtributo = this.pProyecto.Modelo_Dominio.Clases[iClase].getNumAtributos();
                    this.pProyecto.Modelo_Dominio.Clases[iClase].AtributoNuevo("Atr_" + iAtributo.ToString("00"), CTE.VS_PRIVADO, CTE.AT_STRING);
                    if (Global.cConfig.bDAjustar)
                    {
                        Diagrama.AjustarTamClase(this.pProyecto, iClase);
                    }
                    this.ActualizarModelo();
                    // Global.iIDClase is set before Seleccionar because an attribute index means
                    // something only within its class, and MoverElemento and the reorder methods
                    // read the class from there.
                    Global.iIDClase = iClase;
                    this.Seleccionar(CTE.EM_ATRIBUTO, iAtributo);
                    this.LineaConsola("[MD] Nuevo atributo en la clase '" + this.pProyecto.Modelo_Dominio.Clases[iClase].getNombre() + 
                        "': " + this.pProyecto.Modelo_Dominio.Clases[iClase].Atributos[iAtributo].getNombre());
                    this.pDiagrama.Refresh();
                    this.ActualizarPropiedades();
                    this.SeleccionarPropiedad("Nombre");
                    this.pgPropiedades.Focus();
                }
            }
        }

        /// <summary>
        /// Moves the selected package, class or attribute one place up by swapping it with its
        /// predecessor, then rebuilds the tree and selects the new position. Index 0 is already
        /// first and is left alone. The model root, relations and n-ary relations cannot be
        /// reordered. Class 3 swaps with class 2, and class 2 becomes the selection.
        /// </summary>
        private void Dominio_SubirElemento()
        {
            if (Global.iIDSeleccionado != 0)
            {
                switch (Global.iTipoSeleccionado)
                {
                    case CTE.EM_MODELO:
                    case CTE.EM_RELACION:
                    case CTE.EM_RELACIONNARIA:
                        return;

                    case CTE.EM_PAQUETE:
                        this.pProyecto.Modelo_Dominio.IntercambiarPaquetes(Global.iIDSeleccionado, Global.iIDSeleccionado - 1);
                        break;

                    case CTE.EM_CLASE:
                        this.pProyecto.Modelo_Dominio.IntercambiarClases(Global.iIDSeleccionado, Global.iIDSeleccionado - 1);
                        break;

                    case CTE.EM_ATRIBUTO:
                        this.pProyecto.Modelo_Dominio.IntercambiarAtributos(Global.iIDClase, Global.iIDSeleccionado, Global.iIDSeleccionado - 1);
                        break;

                    default:
                        break;
                }
                this.ActualizarModelo();
                // Seleccionar gets the type and index from Global as they were before this call
                // changes them.
                this.Seleccionar(Global.iTipoSeleccionado, Global.iIDSeleccionado - 1);
                this.ActualizarPropiedades();
                this.pDiagrama.Refresh();
            }
        }

        /// <summary>
        /// Works like Dominio_SubirElemento in the other direction: it swaps with the next element
        /// unless the selection is already last. The bound is the package count, the class count or
        /// the owning class's attribute count. With 4 packages, package 3 stays put, while package
        /// 1 swaps with 2 and package 2 becomes the selection.
        /// </summary>
        private void Dominio_BajarElemento()
        {
            switch (Global.iTipoSeleccionado)
            {
                case CTE.EM_MODELO:
                case CTE.EM_RELACION:
                case CTE.EM_RELACIONNARIA:
                    return;

                case CTE.EM_PAQUETE:
                {
                    if (Global.iIDSeleccionado == (this.pProyecto.Modelo_Dominio.getNumPaquetes() - 1))
                    {
                        return;
                    }
                    this.pProyecto.Modelo_Dominio.IntercambiarPaquetes(Global.iIDSeleccionado, Global.iIDSeleccionado + 1);
                    break;
                }
                case CTE.EM_CLASE:
                {
                    if (Global.iIDSeleccionado == (this.pProyecto.Modelo_Dominio.getNumClases() - 1))
                    {
                        return;
                    }
                    this.pProyecto.Modelo_Dominio.IntercambiarClases(Global.iIDSeleccionado, Global.iIDSeleccionado + 1);
                    break;
                }
                case CTE.EM_ATRIBUTO:
                {
                    if (Global.iIDSeleccionado == (this.pProyecto.Modelo_Dominio.Clases[Global.iIDClase].getNumAtributos() - 1))
                    {
                        return;
                    }
                    this.pProyecto.Modelo_Dominio.IntercambiarAtributos(Global.iIDClase, Global.iIDSeleccionado, Global.iIDSeleccionado + 1);
                    break;
                }
                default:
                {
                    break;
                }
            }
            this.ActualizarModelo();
            this.Seleccionar(Global.iTipoSeleccionado, Global.iIDSeleccionado + 1);
            this.ActualizarPropiedades();
            this.pDiagrama.Refresh();
        }
    }
}
