/*
 * Builds a new relation in the project's domain model from a dialog, either a binary relation of
 * one of the CTE.RL_* kinds or an n-ary relation joining several classes. The constructor lists
 * every class as "package::class" in the same order as Clases, so a combo or list index is used
 * directly as a class id. On accept, the handler picks the builder by cbTipo's index. Each builder
 * either warns and returns false, which keeps the dialog open, or edits the model and records the
 * new id and its kind for the caller to read after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoRelacionDominio : Form
    {
        // Entrada de cbTipo para la relación n-aria (las anteriores son los tipos CTE.RL_* 0-5)
        private const int TIPO_NARIA = 6;

        private Proyecto pProyecto;
        private ModeloDominio mModelo;
        /// <summary>
        /// Id of the created relation, or -1 while nothing has been created; iTipoRelacionCreada
        /// tells which list it indexes.
        /// </summary>
        private int iRelacionCreada;
        private int iTipoRelacionCreada;

        /// <summary>
        /// The class lists follow Clases, so a list index is a class id; iIDClaseOrigen is
        /// preselected as origin.
        /// </summary>
        public DialogoRelacionDominio(Proyecto _Proyecto, int iIDClaseOrigen)
        {
            InitializeComponent();
            pProyecto = _Proyecto;
            mModelo = pProyecto.Modelo_Dominio;
            // Both start at -1, so a caller that reads them after Cancel sees that nothing was
            // created.
            iRelacionCreada = -1;
            iTipoRelacionCreada = -1;
            int n = mModelo.getNumClases();
            for (int i = 0; i < n; i++)
            {
                string s = mModelo.Paquetes[mModelo.Clases[i].getPaquete()].getNombre() + "::" + mModelo.Clases[i].getNombre();
                cbOrigen.Items.Add(s);
                cbDestino.Items.Add(s);
                // Subitem 1 holds the per-class multiplicity for the n-ary case, starting at "1";
                // cbMultNaria edits it and CrearRelacionNaria reads it.
                lvClases.Items.Add(s).SubItems.Add("1");
            }
            if (n > 0)
            {
                // Assumes iIDClaseOrigen is between 0 and n-1, because it is used both as a combo
                // index and as a list index.
                cbOrigen.SelectedIndex = iIDClaseOrigen;
                // The destination defaults to the next class and wraps around: with n=3 and origin
                // 2 it is 0. With a single class, origin and destination are the same class.
                cbDestino.SelectedIndex = (iIDClaseOrigen + 1) % n;
                lvClases.Items[iIDClaseOrigen].Checked = true;
            }
            cbMultA.Text = "1";
            cbMultB.Text = "*";
            cbTipo.SelectedIndex = CTE.RL_ASOCIACION;
        }

        public int getRelacionCreada()
        {
            return iRelacionCreada;
        }

        /// <summary>
        /// CTE.EM_RELACION (4): the id indexes Relaciones; CTE.EM_RELACIONNARIA (7): it indexes
        /// RelacionesNarias.
        /// </summary>
        public int getTipoRelacionCreada()
        {
            return iTipoRelacionCreada;
        }

        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iTipo = cbTipo.SelectedIndex;
            // TIPO_NARIA enables the n-ary panel and disables the binary one; any other index does
            // the reverse.
            pnlBinaria.Enabled = (iTipo != TIPO_NARIA);
            pnlNaria.Enabled = (iTipo == TIPO_NARIA);
            // Generalización y dependencia no llevan multiplicidades; la dirección sólo en asociaciones
            cbMultA.Enabled = cbMultB.Enabled = (iTipo != CTE.RL_GENERALIZACION && iTipo != CTE.RL_DEPENDENCIA);
            cbUnidireccional.Enabled = (iTipo == CTE.RL_ASOCIACION || iTipo == CTE.RL_CLASEASOCIACION);
        }

        private void lvClases_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvClases.SelectedItems.Count > 0)
            {
                // Together with cbMultNaria_TextChanged, this round-trips the multiplicity.
                // Selecting a row shows its value in the combo, and editing the combo writes back
                // into that selected row.
                cbMultNaria.Text = lvClases.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void cbMultNaria_TextChanged(object sender, EventArgs e)
        {
            if (lvClases.SelectedItems.Count > 0)
            {
                lvClases.SelectedItems[0].SubItems[1].Text = cbMultNaria.Text;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            bool bCreada;
            if (cbTipo.SelectedIndex == TIPO_NARIA)
                bCreada = CrearRelacionNaria();
            else
                bCreada = CrearRelacion();
            // When creation fails, DialogResult is left unset, so the form stays open and the user
            // can correct the input.
            if (bCreada)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void DialogoRelacionDominio_Shown(object sender, EventArgs e)
        {
            // The origin is already preselected from the constructor argument, so focus goes to
            // the destination.
            cbDestino.Focus();
        }

        private void Aviso(string sMensaje)
        {
            MessageBox.Show(sMensaje, "Nueva relación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Creates a binary relation with the rules of the wizard (AsistenteModelado) and of the
        /// property sheet (propRelacionClase).
        /// </summary>
        private bool CrearRelacion()
        {
            int iTipo = cbTipo.SelectedIndex;
            // Indices equal class ids. They are -1 only when no item is selected, for example when
            // the model has no classes.
            int iA = cbOrigen.SelectedIndex;
            int iB = cbDestino.SelectedIndex;
            if (iA < 0 || iB < 0) return false;
            string sA = mModelo.Clases[iA].getNombre();
            string sB = mModelo.Clases[iB].getNombre();
            // A value above -1 marks the class of an association class; CrearClaseAsociacion sets
            // it to the id of its relation.
            bool bAsociacionA = mModelo.Clases[iA].getAsociacion() > -1;
            bool bAsociacionB = mModelo.Clases[iB].getAsociacion() > -1;
            // Reflexive relations are rejected only for generalization and dependency;
            // association, aggregation, composition and association class may join a class to
            // itself.
            if (iA == iB && iTipo == CTE.RL_GENERALIZACION)
            {
                Aviso("No es posible establecer una relación reflexiva de generalización/especialización");
                return false;
            }
            if (iA == iB && iTipo == CTE.RL_DEPENDENCIA)
            {
                Aviso("No es posible establecer una relación reflexiva de dependencia");
                return false;
            }
            // Generalización: A es la subclase y B la superclase
            if (iTipo == CTE.RL_GENERALIZACION && (bAsociacionA || bAsociacionB))
            {
                if (bAsociacionB)
                    Aviso("La clase '" + sB + "' no se puede especializar, pues es una clase asociación");
                else
                    Aviso("La clase '" + sA + "' no se puede generalizar, pues es una clase asociación");
                return false;
            }
            // Agregación y composición: A es el todo y B la parte
            if ((iTipo == CTE.RL_AGREGACION || iTipo == CTE.RL_COMPOSICION) && (bAsociacionA || bAsociacionB))
            {
                if (bAsociacionA)
                    Aviso("La clase '" + sA + "' es una clase asociación, y por tanto no puede utilizarse como \"todo\" en una relación");
                else
                    Aviso("La clase '" + sB + "' es una clase asociación, y por tanto no puede utilizarse como \"parte\" en una relación");
                return false;
            }
            // Generalization and dependency store empty multiplicities, so their combo text is
            // neither validated nor saved.
            bool bMultiplicidades = (iTipo != CTE.RL_GENERALIZACION && iTipo != CTE.RL_DEPENDENCIA);
            if (bMultiplicidades && !Utiles.MultiplicidadValida(cbMultA.Text))
            {
                Aviso("El valor de la multiplicidad en el lado origen no es válido");
                cbMultA.Focus();
                return false;
            }
            if (bMultiplicidades && !Utiles.MultiplicidadValida(cbMultB.Text))
            {
                Aviso("El valor de la multiplicidad en el lado destino no es válido");
                cbMultB.Focus();
                return false;
            }
            // This is a plain text comparison, so only the exact strings "1" and "0..1" pass.
            if (iTipo == CTE.RL_COMPOSICION && cbMultA.Text != "1" && cbMultA.Text != "0..1")
            {
                Aviso("En una composición la multiplicidad en el lado origen (todo) sólo puede ser 1 o 0..1");
                cbMultA.Focus();
                return false;
            }
            // An association class also adds a class, so the class limit is checked here before
            // anything is created.
            if (iTipo == CTE.RL_CLASEASOCIACION && mModelo.getNumClases() == CTE.MAX)
            {
                Aviso("Se ha alcanzado el número máximo de clases soportado");
                return false;
            }
            // Pareja ya relacionada: sólo una asociación nueva sobre una asociación sin subset
            // puede ser un subset de ella (como en el asistente)
            bool bSubset = false;
            // getIDRelacion returns the relation already linking this pair, or -1 when there is
            // none.
            int iExistente = mModelo.getIDRelacion(iA, iB);
            if (iExistente > -1)
            {
                // A subset is offered only when both the existing and the new relation are
                // associations and the existing one has no subset of its own; every other case is
                // refused.
                if (mModelo.getSubset(iExistente) > -1 || iTipo != CTE.RL_ASOCIACION ||
                    mModelo.Relaciones[iExistente].getTipo() != CTE.RL_ASOCIACION)
                {
                    MessageBox.Show("Las clases '" + sA + "' y '" + sB + "' ya están relacionadas. Las características de la relación pueden ser modificadas desde la vista Propiedades",
                                    "Nueva relación", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                DialogResult drSubset = MessageBox.Show("Las clases '" + sA + "' y '" + sB + "' ya están relacionadas. ¿La nueva relación será un subset de la primera?",
                                                        "Nueva relación", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel aborts the whole creation. No creates an independent second association,
                // and Yes marks the new one as a subset.
                if (drSubset == DialogResult.Cancel) return false;
                bSubset = (drSubset == DialogResult.Yes);
            }

            int iID = mModelo.RelacionNueva(iA, iB, iTipo, tbDescripcion.Text,
                                            bMultiplicidades ? cbMultA.Text : "", bMultiplicidades ? cbMultB.Text : "");
            // -1 sólo al llegar al máximo de relaciones, que el llamador ya comprueba
            if (iID == -1) return true;
            RelacionClase rRelacion = mModelo.Relaciones[iID];
            if (iTipo == CTE.RL_ASOCIACION || iTipo == CTE.RL_CLASEASOCIACION)
            {
                rRelacion.setUnidireccional(cbUnidireccional.Checked);
            }
            // The relation's appearance gets unbounded width and height limits.
            rRelacion.Apariencia.setLimitesAncho(int.MinValue, int.MaxValue);
            rRelacion.Apariencia.setLimitesAlto(int.MinValue, int.MaxValue);
            // Reflexive relations are laid out by Diagrama.AlinearRelacionReflexiva.
            if (rRelacion.getReflexiva())
            {
                Diagrama.AlinearRelacionReflexiva(pProyecto, iID);
            }
            // A subset takes the multiplicities and direction of the existing relation and has its
            // description cleared, overriding what was typed in the dialog.
            if (bSubset)
            {
                rRelacion.setSubset(iExistente);
                rRelacion.setDescripcion("");
                rRelacion.setMultiplicidad(mModelo.Relaciones[iExistente].getMultiplicidadA(), mModelo.Relaciones[iExistente].getMultiplicidadB());
                rRelacion.setUnidireccional(mModelo.Relaciones[iExistente].getUnidireccional());
            }
            // The association class is built after the relation so it can store the relation's id.
            if (iTipo == CTE.RL_CLASEASOCIACION)
            {
                CrearClaseAsociacion(iA, iB, iID);
            }
            // These are set only on success, and after the optional subset and association-class
            // steps.
            iRelacionCreada = iID;
            iTipoRelacionCreada = CTE.EM_RELACION;
            return true;
        }

        /// <summary>
        /// Class "A_B" linked to the relation, placed as the wizard places it (Paso_1_2_EstablecerAsociacion):
        /// at the midpoint of the two classes, 150 off along the shorter axis.
        /// </summary>
        private void CrearClaseAsociacion(int iA, int iB, int iIDRelacion)
        {
            Dibujado dA = mModelo.Clases[iA].Apariencia;
            Dibujado dB = mModelo.Clases[iB].Apariencia;
            // Midpoint of the two classes' positions, shifted 150 along the shorter axis. For
            // example, A at (100,100) and B at (500,200) give dx=400 > dy=100, so y gets 150 and
            // the class goes to (300,300).
            int x = (dA.getPosX() + dB.getPosX()) / 2;
            int y = (dA.getPosY() + dB.getPosY()) / 2;
            if (Math.Abs(dB.getPosX() - dA.getPosX()) > Math.Abs(dB.getPosY() - dA.getPosY()))
                y += 150;
            else
                x += 150;
            // The name joins the two class names, for example "Cliente_Pedido"; the returned index
            // is used for every later setting.
            int iClase = mModelo.ClaseNueva(mModelo.Clases[iA].getNombre() + "_" + mModelo.Clases[iB].getNombre(), 0);
            mModelo.Clases[iClase].setAsociacion(iIDRelacion);
            mModelo.Clases[iClase].Apariencia.setPos(x, y);
            mModelo.Clases[iClase].Apariencia.setTam(CTE.TM_X, CTE.TM_Y);
            // The size is adjusted to its content only when the configuration flag bDAjustar is
            // on; otherwise it keeps CTE.TM_X by CTE.TM_Y.
            if (Global.cConfig.bDAjustar)
            {
                Diagrama.AjustarTamClase(pProyecto, iClase);
            }
            // The size limits are set after the position, the size and any adjustment.
            mModelo.Clases[iClase].Apariencia.setLimitesAncho(CTE.TM_X_MINIMO, CTE.TM_X_MAXIMO);
            mModelo.Clases[iClase].Apariencia.setLimitesAlto(CTE.TM_Y_MINIMO, CTE.TM_Y_MAXIMO);
        }

        /// <summary>
        /// Creates an n-ary relation "RN_i" with one leg per ticked class, its 40x40 diamond at
        /// the centre of those classes.
        /// </summary>
        private bool CrearRelacionNaria()
        {
            int n = lvClases.CheckedItems.Count;
            // CheckedItems counts ticked rows, not the selected row, so ticking is what picks the
            // classes.
            if (n < 3)
            {
                Aviso("Una relación n-aria debe relacionar al menos tres clases");
                return false;
            }
            // Comprobar antes: RelacionNuevaConNaria dejaría la relación a medias al llegar al máximo
            if (mModelo.getNumRelaciones() + n > CTE.MAX || mModelo.getNumRelacionesNarias() == CTE.MAX)
            {
                Aviso("Se ha alcanzado el número máximo de relaciones soportado");
                return false;
            }
            int iX = 0, iY = 0;
            // Each checked row's Index is its class id. The loop validates every multiplicity and
            // sums the centre of each class.
            for (int i = 0; i < n; i++)
            {
                ListViewItem lviClase = lvClases.CheckedItems[i];
                if (!Utiles.MultiplicidadValida(lviClase.SubItems[1].Text))
                {
                    Aviso("El valor de la multiplicidad de la clase '" + mModelo.Clases[lviClase.Index].getNombre() + "' no es válido");
                    return false;
                }
                Dibujado dClase = mModelo.Clases[lviClase.Index].Apariencia;
                // Centre is position plus half the size; integer division truncates, so a width of
                // 101 adds 50.
                iX += dClase.getPosX() + dClase.getTamX() / 2;
                iY += dClase.getPosY() + dClase.getTamY() / 2;
            }
            // RelacionNariaEliminar renombra las restantes "RN_" + índice: se sigue el mismo criterio
            int iNaria = mModelo.RelacionNariaNueva("RN_" + mModelo.getNumRelacionesNarias().ToString(), tbDescripcion.Text);
            // Averaging the centres and subtracting half the diamond size centres the diamond. For
            // example, centres (100,100), (300,100) and (200,400) sum to (600,600), giving an
            // average of (200,200).
            mModelo.RelacionesNarias[iNaria].Apariencia.setPos(iX / n - CTE.TM_RN_X / 2, iY / n - CTE.TM_RN_Y / 2);
            mModelo.RelacionesNarias[iNaria].Apariencia.setTam(CTE.TM_RN_X, CTE.TM_RN_Y);
            for (int i = 0; i < n; i++)
            {
                // Each ticked class gets one leg, a relation from that class to the n-ary node
                // carrying its multiplicity from subitem 1.
                mModelo.RelacionNuevaConNaria(lvClases.CheckedItems[i].Index, iNaria, "", lvClases.CheckedItems[i].SubItems[1].Text, "");
            }
            // The line geometry is computed only after all the legs exist.
            Diagrama.CalcularRelacionNariaLineasRelaciones(pProyecto, iNaria);
            iRelacionCreada = iNaria;
            iTipoRelacionCreada = CTE.EM_RELACIONNARIA;
            return true;
        }
    }
}
