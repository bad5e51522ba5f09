using System;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoDPuntosInteres : Form
    {
        private ModeloDominio mModelo;

        /// <summary>
        /// Every change is written straight into mModeloDominio: the caller reads nothing back.
        /// </summary>
        public DialogoDPuntosInteres(ModeloDominio mModeloDominio)
        {
            InitializeComponent();
            mModelo = mModeloDominio;
            // Las clases se listan en el orden de Clases, así el índice de la lista es el ID de la clase
            for (int i = 0; i < mModelo.getNumClases(); i++)
            {
                clbClases.Items.Add(mModelo.Paquetes[mModelo.Clases[i].getPaquete()].getNombre() + "::" + mModelo.Clases[i].getNombre());
            }
            RellenarPuntos();
            if (lbPuntos.Items.Count > 0)
            {
                lbPuntos.SelectedIndex = 0;
            }
            else
            {
                MostrarPunto();
            }
        }

        private void lbPuntos_SelectedIndexChanged(object sender, EventArgs e)
        {
            MostrarPunto();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Sin punto seleccionado, Guardar crea uno nuevo con los datos introducidos
            lbPuntos.ClearSelected();
            MostrarPunto();
            tbNombre.Focus();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (lbPuntos.SelectedIndex < 0) return;
            mModelo.PuntoInteresEliminar(lbPuntos.SelectedIndex);
            RellenarPuntos();
            MostrarPunto();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Guardar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Aceptar guarda también lo que haya en los campos; Cancelar sólo descarta lo no guardado
            if (lbPuntos.SelectedIndex > -1 || tbNombre.Text != "")
            {
                if (!Guardar())
                {
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void DialogoDPuntosInteres_Shown(object sender, EventArgs e)
        {
            tbNombre.Focus();
        }

        private void RellenarPuntos()
        {
            lbPuntos.Items.Clear();
            for (int i = 0; i < mModelo.getNumPuntosInteres(); i++)
            {
                lbPuntos.Items.Add(mModelo.PuntosInteres[i].getNombre());
            }
        }

        /// <summary>
        /// Loads the selected point into the fields, or clears them when none is selected.
        /// </summary>
        private void MostrarPunto()
        {
            int iPunto = lbPuntos.SelectedIndex;
            btnEliminar.Enabled = (iPunto > -1);
            tbNombre.Text = (iPunto > -1) ? mModelo.PuntosInteres[iPunto].getNombre() : "";
            tbDescripcion.Text = (iPunto > -1) ? mModelo.PuntosInteres[iPunto].getDescripcion() : "";
            for (int i = 0; i < clbClases.Items.Count; i++)
            {
                clbClases.SetItemChecked(i, iPunto > -1 && mModelo.ClaseEnPunto(iPunto, i));
            }
        }

        /// <summary>
        /// Stores the fields in the selected point, or in a new one when none is selected.
        /// </summary>
        private bool Guardar()
        {
            if (tbNombre.Text == "")
            {
                MessageBox.Show("El punto de interés debe tener un nombre", "Puntos de interés",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNombre.Focus();
                return false;
            }
            int iPunto = lbPuntos.SelectedIndex;
            if (iPunto < 0)
            {
                iPunto = mModelo.PuntoInteresNuevo(tbNombre.Text, tbDescripcion.Text);
                if (iPunto == -1)
                {
                    MessageBox.Show("Se ha alcanzado el número máximo de puntos de interés soportado", "Puntos de interés",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else
            {
                mModelo.PuntosInteres[iPunto].setNombre(tbNombre.Text);
                mModelo.PuntosInteres[iPunto].setDescripcion(tbDescripcion.Text);
            }
            // Reset y AddClase: la lista queda sin duplicados y en el orden de Clases
            mModelo.PuntosInteres[iPunto].Reset();
            for (int i = 0; i < clbClases.Items.Count; i++)
            {
                if (clbClases.GetItemChecked(i))
                {
                    mModelo.PuntosInteres[iPunto].AddClase(i);
                }
            }
            RellenarPuntos();
            lbPuntos.SelectedIndex = iPunto;
            return true;
        }
    }
}
