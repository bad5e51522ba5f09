/*
 * Tests the preferences dialog (DialogoPreferencias) by editing its private controls, pressing
 * Aceptar or Cancelar and reading getConfiguracion. The accepted configuration is also saved
 * through the internal FicheroConfiguracion type and read back, to check that it survives a round
 * trip through SET.cfg. The real SET.cfg next to the test runner is backed up first and restored
 * or removed afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SET.Tests.Campos;

namespace SET.Tests
{
    public class DialogoPreferenciasTests
    {
        /// <summary>
        /// Looked up by name because the type is internal to the program's assembly.
        /// </summary>
        private static readonly Type tFichero = typeof(DialogoPreferencias).Assembly.GetType("SET.FicheroConfiguracion");

        // Como frmPrincipal: FicheroConfiguracion con EscribirConsola asignado antes de Guardar/Abrir.
        private static object Fichero(params object[] aArgs)
        {
            // The public constructor is picked by the arguments: none, or one Configuracion for
            // the file to save.
            object oFichero = Activator.CreateInstance(tFichero, BindingFlags.Public | BindingFlags.Instance, null, aArgs, null);
            // Messages from Guardar and Abrir go to the test output.
            tFichero.GetField("EscribirConsola").SetValue(oFichero, new dlgtEscribirConsola(Console.WriteLine));
            return oFichero;
        }

        private static bool Llamar(object oFichero, string sMetodo)
        {
            return (bool)tFichero.GetMethod(sMetodo).Invoke(oFichero, null);
        }

        private static Configuracion PorDefecto()
        {
            return (Configuracion)tFichero.GetMethod("getConfiguracion").Invoke(Fichero(), null);
        }

        [Fact]
        public void AceptarDevuelveLosCambiosYSobrevivenAlFichero()
        {
            Configuracion cDada = PorDefecto();
            DialogoPreferencias dlg = new DialogoPreferencias(cDada);
            dlg.Show();
            Font fNueva = new Font(FontFamily.GenericSerif, 12f);
            Campo<CheckBox>(dlg, "cbDAjustar").Checked = false;
            Campo<NumericUpDown>(dlg, "nudIntervaloAutoGuardado").Value = 25;
            // The dialog takes colours from the buttons' background, so changing BackColor is
            // enough to change the setting.
            Campo<Button>(dlg, "btnCDClaseRelleno").BackColor = Color.FromArgb(1, 2, 3);
            // No control holds the font, so the private field is written directly.
            typeof(DialogoPreferencias).GetField("fCUTexto", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, fNueva);
            Campo<TextBox>(dlg, "tbDirInformes").Text = "/tmp/informes";
            Campo<TextBox>(dlg, "tbRepositorioUsuario").Text = "ana";
            Campo<Button>(dlg, "btnAceptar").PerformClick();
            // PerformClick on Aceptar sets DialogResult even though the dialog was opened with
            // Show, not ShowDialog.
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Configuracion cRes = dlg.getConfiguracion();
            dlg.Dispose();
            Comprobar(cRes, fNueva);
            Assert.Equal(cDada.iDTamRejilla, cRes.iDTamRejilla);
            // A font that was not edited must be the very same object as in the given
            // configuration.
            Assert.Same(cDada.fCUTitulo, cRes.fCUTitulo);

            // SET.cfg se escribe junto al ejecutable (la consola de xunit): se guarda y se restaura.
            string sCfg = Application.StartupPath + "\\SET.cfg";
            // Null marks that no file existed, so the finally block deletes the test's file
            // instead of restoring one.
            byte[] aAnterior = File.Exists(sCfg) ? File.ReadAllBytes(sCfg) : null;
            try
            {
                Assert.True(Llamar(Fichero(cRes), "Guardar"));
                object oLeido = Fichero();
                Assert.True(Llamar(oLeido, "Abrir"));
                // Passing the same checks after Abrir shows that every edited value was written to
                // and read from the file.
                Comprobar((Configuracion)tFichero.GetMethod("getConfiguracion").Invoke(oLeido, null), fNueva);
            }
            finally
            {
                if (aAnterior != null)
                {
                    File.WriteAllBytes(sCfg, aAnterior);
                }
                else if (File.Exists(sCfg))
                {
                    File.Delete(sCfg);
                }
            }
        }

        private static void Comprobar(Configuracion c, Font fNueva)
        {
            Assert.False(c.bDAjustar);
            Assert.Equal(25, c.iIntervaloAutoGuardado);
            // Colours are compared by ARGB value, because Color equality also compares whether the
            // colour is named.
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), c.cDClaseRelleno.ToArgb());
            // A reloaded font is a new object, so it is compared by name and size.
            Assert.Equal(fNueva.Name, c.fCUTexto.Name);
            Assert.Equal(12f, c.fCUTexto.Size);
            Assert.Equal("/tmp/informes", c.sDirInformes);
            Assert.Equal("ana", c.sRepositorioUsuario);
        }

        // Una fracción tecleada se guarda como el entero que muestra la caja, no truncada
        [Fact]
        public void FraccionSeGuardaRedondeada()
        {
            DialogoPreferencias dlg = new DialogoPreferencias(PorDefecto());
            dlg.Show();
            NumericUpDown nud = Campo<NumericUpDown>(dlg, "nudDTamRejilla");
            // With no decimal places the box shows 12.7 as 13; the saved value must be 13, not 12
            // from truncation.
            nud.Value = 12.7m;
            Campo<Button>(dlg, "btnAceptar").PerformClick();
            Assert.Equal(nud.Text, dlg.getConfiguracion().iDTamRejilla.ToString());
            dlg.Dispose();
        }

        [Fact]
        public void CancelarDevuelveLaConfiguracionDada()
        {
            Configuracion cDada = PorDefecto();
            DialogoPreferencias dlg = new DialogoPreferencias(cDada);
            dlg.Show();
            Campo<CheckBox>(dlg, "cbMostrarAsistente").Checked = false;
            Campo<Button>(dlg, "btnCCUActorRelleno").BackColor = Color.FromArgb(1, 2, 3);
            typeof(DialogoPreferencias).GetField("fDTitulo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, new Font(FontFamily.GenericSerif, 14f));
            Campo<TextBox>(dlg, "tbRepositorioClave").Text = "secreta";
            Campo<Button>(dlg, "btnCancelar").PerformClick();
            Assert.Equal(DialogResult.Cancel, dlg.DialogResult);
            // After Cancel, the configuration passed in comes back, whatever was typed, including
            // the repository password.
            Assert.Equal(cDada, dlg.getConfiguracion());
            dlg.Dispose();
        }
    }
}
