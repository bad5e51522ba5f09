/*
 * Shows a borderless startup window and closes it on the first tick of its timer, which the
 * designer enables at 2000 ms.
 */
using System;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoInicio : Form
    {
        private string sAppVersion;

        public DialogoInicio()
        {
            InitializeComponent();

            sAppVersion = Global.sVersion + "." + Global.sBuild;
        }

        private void tmrCierre_Tick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
