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

        [Fact]
        public void AsociacionCasoUsoActorSeGuardaConElActorEnA()
        {
            Proyecto p = new Proyecto();
            p.Modelo_CasosUso.ActorNuevo("Cliente", 0);
            int iCU = p.Modelo_CasosUso.CasoUsoNuevo("Comprar", 0);
            // Seleccionado el caso de uso: es el origen, y el actor el destino
            DialogoRelacionCasosUso d = new DialogoRelacionCasosUso(p, 0, CTE.EM_CASOUSO, iCU);
            d.Show();
            Assert.Equal("Asociación", Campo<ComboBox>(d, "cbTipo").Text);
            Aceptar(d);
            int iID = d.getRelacionCreada();
            d.Dispose();
            Assert.Equal(0, iID);
            RelacionCasoUso r = p.Modelo_CasosUso.Relaciones[iID];
            Assert.Equal(CTE.EM_ACTOR, r.getTipoElementoA());
            Assert.Equal(0, r.getIDElementoA());
            Assert.Equal(CTE.EM_CASOUSO, r.getTipoElementoB());
            Assert.Equal(CTE.RL_ASOCIACION, r.getTipo());
        }

        [Fact]
        public void RelacionCasosUsoRepetidaSeRechaza()
        {
            Proyecto p = new Proyecto();
            p.Modelo_CasosUso.CasoUsoNuevo("Comprar", 0);
            p.Modelo_CasosUso.CasoUsoNuevo("Pagar", 0);
            p.Modelo_CasosUso.RelacionNueva(CTE.EM_CASOUSO, 1, CTE.EM_CASOUSO, 0, CTE.RL_INCLUSION);
            DialogoRelacionCasosUso d = new DialogoRelacionCasosUso(p, 0, CTE.EM_CASOUSO, 0);
            d.Show();
            Aceptar(d);
            Assert.Equal(1, iCuadros);
            Assert.Equal(DialogResult.None, d.DialogResult);
            Assert.Equal(-1, d.getRelacionCreada());
            Assert.Equal(1, p.Modelo_CasosUso.getNumRelaciones());
            d.Dispose();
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
