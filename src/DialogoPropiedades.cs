using System;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoPropiedades : Form
    {
        private Proyecto pProyecto;

        /// <summary>
        /// Edits the general data of the project it is given. Aceptar writes the controls back
        /// into that same Proyecto; Cancelar leaves it as it was.
        /// </summary>
        public DialogoPropiedades(Proyecto _Proyecto)
        {
            InitializeComponent();
            pProyecto = _Proyecto;

            tbNombre.Text = pProyecto.getNombre();
            tbAutor.Text = pProyecto.getAutor();
            // La versión se guarda como texto con "#.##" (DialogoNuevo) y se lee con la cultura
            // actual, igual que en DialogoGenerarPlantilla.Presentacion.
            nudVersion.Value = decimal.Parse(pProyecto.getVersion());
            // La fecha se guarda con ToShortDateString(), así que se lee con la misma cultura.
            dtpFecha.Value = DateTime.Parse(pProyecto.getFechaCreacion());
            tbDescripcion.Text = pProyecto.getDescripcion();
            tbEnunciado.Text = pProyecto.getEnunciado();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected, as in DialogoNuevo; the dialog then stays open.
            if (tbNombre.Text == "")
            {
                MessageBox.Show("El proyecto debe tener un nombre", "Propiedades del proyecto",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNombre.Focus();
                return;
            }
            pProyecto.setNombre(tbNombre.Text);
            pProyecto.setAutor(tbAutor.Text);
            pProyecto.setVersion(nudVersion.Value.ToString("#.##"));
            pProyecto.setFechaCreacion(dtpFecha.Value.ToShortDateString());
            pProyecto.setDescripcion(tbDescripcion.Text);
            pProyecto.setEnunciado(tbEnunciado.Text);
            this.DialogResult = DialogResult.OK;
        }

        private void DialogoPropiedades_Shown(object sender, EventArgs e)
        {
            tbNombre.Focus();
        }
    }
}
