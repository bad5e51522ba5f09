/*
 * Starts the Windows Forms application and runs the main form until it is closed.
 */
using System; using System.Collections.Generic; using System.Windows.Forms;
namespace SET { static class Program { [STAThread]
static void Main() {
Application.EnableVisualStyles();
Application.SetCompatibleTextRenderingDefault ( false );
Application.Run ( new frmPrincipal() );
}
} } //namespace
