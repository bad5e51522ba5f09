using System.Windows.Forms;

namespace SET.Tests
{
    internal static class Avisos
    {
        // Pulsa el botón; los MessageBox son modales, así que un Timer los cierra en cuanto aparecen y los cuenta.
        public static int Pulsar(Button btn)
        {
            int iCuadros = 0;
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name.Contains("MessageBox")) { iCuadros++; f.Close(); return; }
                }
            };
            t.Start();
            btn.PerformClick();
            t.Dispose();
            return iCuadros;
        }
    }
}
