using System;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoZoom : Form
    {
        private int iZoom;

        /// <summary>
        /// Zoom is the current percentage. The caller applies getZoom() whatever the dialog
        /// returns, so the value given here is kept unless Aceptar is pressed.
        /// </summary>
        public DialogoZoom(int Zoom)
        {
            InitializeComponent();
            iZoom = Zoom;
            nudZoom.Value = iZoom;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            iZoom = (int)nudZoom.Value;
        }

        private void DialogoZoom_Shown(object sender, EventArgs e)
        {
            nudZoom.Focus();
        }

        public int getZoom()
        {
            return iZoom;
        }
    }
}
