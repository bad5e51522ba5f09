/*
 * Collects project details, and when the name is non-empty builds a Proyecto from them and closes
 * with DialogResult.OK; callers then read getProyecto and getPlantilla, the latter true only if
 * the template option was checked.
 */
using System;
using System.Security.Policy;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoNuevo : Form
    {
        private Proyecto pProyecto;
        private bool bPlantilla;
        
        public DialogoNuevo()
        {
            InitializeComponent();
            bPlantilla = false;
            dtpFecha.Value = DateTime.Now;
            tbNombre.Text = "Nuevo";
            // Selecting the prefilled name lets the first keystroke replace it.
            tbNombre.SelectAll();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The button has no DialogResult: CrearProyecto closes the dialog with OK only when
            // it accepts the name, so an empty name leaves it open.
            CrearProyecto();
        }

        private void DialogoNuevo_Shown(object sender, EventArgs e)
        {
            tbNombre.Focus();
        }

        public Proyecto getProyecto()
        {
            return pProyecto;
        }
        public bool getPlantilla()
        {
            return bPlantilla;
        }

        private void CrearProyecto()
        {
            if (tbNombre.Text == "")
            {
                MessageBox.Show("El proyecto debe tener un nombre", "Nuevo proyecto",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNombre.Focus();
                return;
            }
            // The "#.##" format drops trailing zeros and a leading zero: 1.00 gives "1", 1.50
            // gives "1.5" and 0.5 gives ".5"; the date uses the current culture's short date
            // format.
            pProyecto = new Proyecto(tbNombre.Text, tbAutor.Text, nudVersion.Value.ToString("#.##"),
                                     dtpFecha.Value.ToShortDateString(), tbDescripcion.Text, "");

            if (rbPlantilla.Checked)
            {
                bPlantilla = true;
            }
            this.DialogResult = DialogResult.OK;
        }

    }
}
