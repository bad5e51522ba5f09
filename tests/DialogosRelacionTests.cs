using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SET.Tests
{
    public class DialogosRelacionTests
    {
        private int iCuadros;

        private static T Campo<T>(object o, string sNombre)
        {
            return (T)o.GetType().GetField(sNombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // Pulsa Aceptar; un Timer cierra (y cuenta) los MessageBox que abra el diálogo.
        private void Aceptar(Form f)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form o in Application.OpenForms)
                {
                    if (o != f && o.GetType().Name.Contains("MessageBox")) { iCuadros++; o.Close(); return; }
                }
            };
            t.Start();
            Campo<Button>(f, "btnAceptar").PerformClick();
            t.Stop();
            t.Dispose();
        }

        private static Proyecto ProyectoConClases(int n)
        {
            Proyecto p = new Proyecto("P", "", "1", "", "", "");
            for (int i = 0; i < n; i++)
            {
                int c = p.Modelo_Dominio.ClaseNueva("C" + i, 0);
                p.Modelo_Dominio.Clases[c].Apariencia.setPos(220 * i, 100 * (i % 2));
                p.Modelo_Dominio.Clases[c].Apariencia.setTam(140, 100);
            }
            return p;
        }

        [Fact]
        public void PuntoInteresConDosClasesSeGuardaEnElProyecto()
        {
            Proyecto p = ProyectoConClases(3);
            DialogoDPuntosInteres d = new DialogoDPuntosInteres(p.Modelo_Dominio);
            d.Show();
            Campo<TextBox>(d, "tbNombre").Text = "Ventas";
            Campo<TextBox>(d, "tbDescripcion").Text = "Clases de ventas";
            CheckedListBox clb = Campo<CheckedListBox>(d, "clbClases");
            clb.SetItemChecked(0, true);
            clb.SetItemChecked(2, true);
            Aceptar(d);
            d.Dispose();

            string sFichero = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".spr");
            Proyecto p2 = new Proyecto();
            try
            {
                Assert.True(Fichero(sFichero, p, "Guardar"));
                Assert.True(Fichero(sFichero, p2, "Abrir"));
            }
            finally
            {
                File.Delete(sFichero);
            }
            Assert.Equal(1, p2.Modelo_Dominio.getNumPuntosInteres());
            PuntoInteres pi = p2.Modelo_Dominio.PuntosInteres[0];
            Assert.Equal("Ventas", pi.getNombre());
            Assert.Equal("Clases de ventas", pi.getDescripcion());
            Assert.Equal(2, pi.getNumClases());
            Assert.Equal(0, pi.getIDClase(0));
            Assert.Equal(2, pi.getIDClase(1));
        }

        // FicheroProyecto es internal: se llama por reflexión
        private static bool Fichero(string sFichero, Proyecto p, string sMetodo)
        {
            Type t = typeof(Proyecto).Assembly.GetType("SET.FicheroProyecto");
            object f = Activator.CreateInstance(t, sFichero, p);
            t.GetField("EscribirConsola").SetValue(f, new dlgtEscribirConsola(delegate(string s) { }));
            return (bool)t.GetMethod(sMetodo).Invoke(f, null);
        }
    }
}
