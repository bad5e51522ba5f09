using System;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoLienzo : Form
    {
        private int iAncho;
        private int iAlto;

        /// <summary>
        /// Starts from the project's canvas. The dialog never calls setLienzo: on OK the caller
        /// applies getAncho() and getAlto() itself.
        /// </summary>
        public DialogoLienzo(Proyecto _Proyecto)
        {
            InitializeComponent();
            iAncho = _Proyecto.getLienzoX();
            iAlto = _Proyecto.getLienzoY();
            nudAncho.Value = iAncho;
            nudAlto.Value = iAlto;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            iAncho = (int)nudAncho.Value;
            iAlto = (int)nudAlto.Value;
        }

        private void DialogoLienzo_Shown(object sender, EventArgs e)
        {
            nudAncho.Focus();
        }

        public int getAncho()
        {
            return iAncho;
        }
        public int getAlto()
        {
            return iAlto;
        }
    }
}
