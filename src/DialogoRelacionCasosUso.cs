/*
 * Builds one new relation between two actors or use cases of a single package of the use-case
 * model. The constructor fills the parallel arrays iTiposElemento and iIDsElemento so that a combo
 * index identifies an element, and both combos list the same entries in the same order. Changing
 * either combo runs RellenarTipos, which rebuilds iTiposRelacion and cbTipo, and the cbTipo
 * handler then enables or disables the extension-point box. Aceptar runs CrearRelacion, which
 * validates, may swap the two ends, creates the relation and fills in its texts; the caller then
 * reads the new index through getRelacionCreada.
 */
using System;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoRelacionCasosUso : Form
    {
        private Proyecto pProyecto;
        /// <summary>
        /// Stays -1 unless CrearRelacion stores a valid index, so the dialog can close with OK
        /// while this is still -1.
        /// </summary>
        private int iRelacionCreada;
        // Tipo (CTE.EM_ACTOR / CTE.EM_CASOUSO) e ID de cada elemento de las listas de origen y destino
        private int[] iTiposElemento;
        private int[] iIDsElemento;
        // Tipo de relación (CTE.RL_*) de cada entrada de cbTipo
        private int[] iTiposRelacion;

        /// <summary>
        /// Lists the actors and use cases of package iIDPaquete; the selected one (kind 5 or 6)
        /// is preselected as origin.
        /// </summary>
        public DialogoRelacionCasosUso(Proyecto _Proyecto, int iIDPaquete, int iTipoSeleccionado, int iIDSeleccionado)
        {
            InitializeComponent();
            pProyecto = _Proyecto;
            iRelacionCreada = -1;
            ModeloCasosUso mModelo = pProyecto.Modelo_CasosUso;
            // Sized for every actor and use case in the model, but only the first n slots are
            // filled, with the package's elements; with 4 actors, 3 use cases and 2 of them in the
            // package, the length is 7 and n ends at 2.
            iTiposElemento = new int[mModelo.getNumActores() + mModelo.getNumCasosUso()];
            iIDsElemento = new int[iTiposElemento.Length];
            int n = 0;
            for (int i = 0; i < mModelo.getNumActores(); i++)
            {
                if (mModelo.Actores[i].getPaquete() == iIDPaquete)
                {
                    iTiposElemento[n] = CTE.EM_ACTOR;
                    // The ID stored is the element's position in Actores, and likewise in CasosUso
                    // below.
                    iIDsElemento[n++] = i;
                    cbOrigen.Items.Add("Actor: " + mModelo.Actores[i].getNombre());
                }
            }
            for (int i = 0; i < mModelo.getNumCasosUso(); i++)
            {
                if (mModelo.CasosUso[i].getPaquete() == iIDPaquete)
                {
                    iTiposElemento[n] = CTE.EM_CASOUSO;
                    iIDsElemento[n++] = i;
                    cbOrigen.Items.Add("Caso de uso: " + mModelo.CasosUso[i].getNombre());
                }
            }
            // Same entries and order as cbOrigen, so one index reads both arrays for either combo.
            for (int i = 0; i < n; i++)
            {
                cbDestino.Items.Add(cbOrigen.Items[i]);
            }
            int iOrigen = 0;
            // If nothing matches, the origin stays at entry 0; if several match, the last one
            // wins.
            for (int i = 0; i < n; i++)
            {
                if (iTiposElemento[i] == iTipoSeleccionado && iIDsElemento[i] == iIDSeleccionado)
                {
                    iOrigen = i;
                }
            }
            if (n > 0)
            {
                // This raises cbElemento_SelectedIndexChanged, but RellenarTipos returns early
                // because cbDestino has no selection yet; the next line's selection fills cbTipo.
                cbOrigen.SelectedIndex = iOrigen;
                // Picks a destination other than the origin when there is one: origin 0 with n = 3
                // gives 1, origin 2 gives 0; with n = 1 both are 0, which CrearRelacion rejects.
                cbDestino.SelectedIndex = (iOrigen == 0 && n > 1) ? 1 : 0;
            }
        }

        public int getRelacionCreada()
        {
            return iRelacionCreada;
        }

        private void cbElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            RellenarTipos();
        }

        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index check also keeps iTiposRelacion from being read while cbTipo has no
            // selection.
            tbPuntoExtension.Enabled = (cbTipo.SelectedIndex > -1 && iTiposRelacion[cbTipo.SelectedIndex] == CTE.RL_EXTENSION);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (CrearRelacion())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void DialogoRelacionCasosUso_Shown(object sender, EventArgs e)
        {
            cbDestino.Focus();
        }

        /// <summary>
        /// Offers only the types that ModeloCasosUso.RelacionNueva accepts for the chosen pair.
        /// </summary>
        private void RellenarTipos()
        {
            // Returns while either combo is still unselected.
            if (cbOrigen.SelectedIndex < 0 || cbDestino.SelectedIndex < 0) return;
            int iTipoA = iTiposElemento[cbOrigen.SelectedIndex];
            int iTipoB = iTiposElemento[cbDestino.SelectedIndex];
            // A mixed pair only allows association, two actors only generalization, and two use
            // cases get three choices.
            if (iTipoA != iTipoB)
            {
                iTiposRelacion = new int[] { CTE.RL_ASOCIACION };
            }
            else if (iTipoA == CTE.EM_ACTOR)
            {
                iTiposRelacion = new int[] { CTE.RL_GENERALIZACION };
            }
            else
            {
                iTiposRelacion = new int[] { CTE.RL_INCLUSION, CTE.RL_EXTENSION, CTE.RL_GENERALIZACION };
            }
            cbTipo.Items.Clear();
            for (int i = 0; i < iTiposRelacion.Length; i++)
            {
                // The text shown is the name of the TiposRelacion member whose value equals the
                // constant.
                cbTipo.Items.Add(((propRelacionCasoUso.TiposRelacion)iTiposRelacion[i]).ToString());
            }
            // Raises cbTipo_SelectedIndexChanged, so the extension-point box follows the first
            // type.
            cbTipo.SelectedIndex = 0;
        }

        private bool CrearRelacion()
        {
            int iOrigen = cbOrigen.SelectedIndex;
            int iDestino = cbDestino.SelectedIndex;
            // Returns false with no message, so the dialog stays open.
            if (iOrigen < 0 || iDestino < 0) return false;
            if (iOrigen == iDestino)
            {
                MessageBox.Show("No se puede relacionar un elemento consigo mismo", "Nueva relación",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cbDestino.Focus();
                return false;
            }
            int iTipoA = iTiposElemento[iOrigen], iIDA = iIDsElemento[iOrigen];
            int iTipoB = iTiposElemento[iDestino], iIDB = iIDsElemento[iDestino];
            ModeloCasosUso mModelo = pProyecto.Modelo_CasosUso;
            if (mModelo.ExisteRelacion(iTipoA, iIDA, iTipoB, iIDB))
            {
                string sElementos;
                // The last branch covers a use-case origin with an actor destination, so the IDs
                // are read crosswise.
                if (iTipoA == CTE.EM_ACTOR && iTipoB == CTE.EM_ACTOR)
                    sElementos = "Los actores '" + mModelo.Actores[iIDA].getNombre() + "' y '" + mModelo.Actores[iIDB].getNombre() + "'";
                else if (iTipoA == CTE.EM_CASOUSO && iTipoB == CTE.EM_CASOUSO)
                    sElementos = "Los casos de uso '" + mModelo.CasosUso[iIDA].getNombre() + "' y '" + mModelo.CasosUso[iIDB].getNombre() + "'";
                else if (iTipoA == CTE.EM_ACTOR)
                    sElementos = "El actor '" + mModelo.Actores[iIDA].getNombre() + "' y el caso de uso '" + mModelo.CasosUso[iIDB].getNombre() + "'";
                else
                    sElementos = "El actor '" + mModelo.Actores[iIDB].getNombre() + "' y el caso de uso '" + mModelo.CasosUso[iIDA].getNombre() + "'";
                MessageBox.Show(sElementos + " ya están relacionados", "Nueva relación",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cbOrigen.Focus();
                return false;
            }
            // Has a selection here, because RellenarTipos always selects entry 0 once both combos
            // are set.
            int iTipoRelacion = iTiposRelacion[cbTipo.SelectedIndex];
            // La asociación se guarda con el actor como extremo A: el dibujo lo supone
            if (iTipoRelacion == CTE.RL_ASOCIACION && iTipoA == CTE.EM_CASOUSO)
            {
                // Only reached for a use-case origin with an actor destination, since association
                // is offered only for mixed pairs.
                iIDA = iIDsElemento[iDestino];
                iIDB = iIDsElemento[iOrigen];
                iTipoA = CTE.EM_ACTOR;
                iTipoB = CTE.EM_CASOUSO;
            }
            int iID = mModelo.RelacionNueva(iTipoA, iIDA, iTipoB, iIDB, iTipoRelacion);
            // -1 sólo al llegar al máximo de relaciones, que el llamador ya comprueba
            if (iID == -1) return true;
            // The texts are set afterwards through the index RelacionNueva returned.
            mModelo.Relaciones[iID].setDescripcion(tbDescripcion.Text);
            if (iTipoRelacion == CTE.RL_EXTENSION)
            {
                // Any text left in the disabled box is ignored for other types.
                mModelo.Relaciones[iID].setPuntoExtension(tbPuntoExtension.Text);
            }
            iRelacionCreada = iID;
            return true;
        }
    }
}
