/*
 * Opens the main window and the new-project dialog as the program does, and reads their private
 * controls by reflection. The window must show its title, a projects folder and a tree image list,
 * and the dialog must refuse to close without a name.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SET.Tests
{
    public class ProgramaTests
    {
        [Fact]
        public void ArrancaLaVentanaPrincipal()
        {
            // Lo mismo que Program.Main antes de Application.Run: la presentación se cierra sola a los 2 s.
            frmPrincipal frm = new frmPrincipal();
            frm.Show();
            Assert.Equal("Software Engineering Tutor", frm.Text);
            Assert.EndsWith("Proyectos", Global.cConfig.sDirProyectos);
            // tvModelo is private, so it is read by reflection; at least 19 images are expected in
            // its list.
            TreeView tv = (TreeView)typeof(frmPrincipal).GetField("tvModelo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            Assert.True(tv.ImageList.Images.Count >= 19);
            frm.Dispose();
        }

        [Fact]
        public void NuevoProyectoSinNombreNoSeCierra()
        {
            DialogoNuevo dlg = new DialogoNuevo();
            dlg.Show();
            TextBox tbNombre = (TextBox)typeof(DialogoNuevo).GetField("tbNombre", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            Button btnAceptar = (Button)typeof(DialogoNuevo).GetField("btnAceptar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            tbNombre.Text = "";
            // With an empty name, Aceptar leaves DialogResult at None and creates no project, so
            // the dialog stays open.
            Assert.Equal(1, Avisos.Pulsar(btnAceptar));
            Assert.Equal(DialogResult.None, dlg.DialogResult);
            Assert.Null(dlg.getProyecto());
            tbNombre.Text = "Biblioteca";
            // Once a name is given, the same button sets OK and builds a project with that name.
            btnAceptar.PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal("Biblioteca", dlg.getProyecto().getNombre());
            dlg.Dispose();
        }
    }
}
