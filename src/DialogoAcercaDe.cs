using System;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoAcercaDe : Form
    {
        public DialogoAcercaDe()
        {
            InitializeComponent();
            // Misma versión que calcula DialogoInicio.
            lblVersion.Text = "Versión " + Global.sVersion + "." + Global.sBuild;
        }
    }
}
