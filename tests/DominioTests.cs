using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SET.Tests
{
    public class DominioTests
    {
        private static object Llamar(frmPrincipal frm, string sMetodo, params object[] oArgs)
        {
            return typeof(frmPrincipal).GetMethod(sMetodo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, oArgs);
        }

        [Fact]
        public void EliminarClaseEliminaLaClaseAsociacionDeSuRelacion()
        {
            frmPrincipal frm = new frmPrincipal();
            frm.Show();
            Proyecto p = new Proyecto("P", "", "1", "", "", "");
            ModeloDominio md = p.Modelo_Dominio;
            md.ClaseNueva("A", 0);
            md.ClaseNueva("B", 0);
            md.ClaseNueva("C", 0);
            int r = md.RelacionNueva(0, 1, CTE.RL_CLASEASOCIACION, "", "1", "*");
            md.Clases[md.ClaseNueva("A_B", 0)].setAsociacion(r);
            md.RelacionNueva(2, 1, CTE.RL_ASOCIACION, "", "1", "*");
            typeof(frmPrincipal).GetField("pProyecto", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, p);
            Global.iModeloActual = CTE.MODELO_DOMINIO;
            Llamar(frm, "ActualizarModelo");
            Llamar(frm, "Seleccionar", 2, 0);
            // Las confirmaciones se cierran solas (Avisos); cerrar un cuadro Sí/No no es "No"
            Button btn = new Button();
            frm.Controls.Add(btn);
            btn.Click += delegate { Llamar(frm, "Dominio_EliminarElemento"); };
            Avisos.Pulsar(btn);
            Assert.Equal(2, md.getNumClases());
            Assert.Equal("B", md.Clases[0].getNombre());
            Assert.Equal("C", md.Clases[1].getNombre());
            Assert.Equal(1, md.getNumRelaciones());
            frm.Dispose();
        }

        // Subir o bajar una clase en el árbol deja cada punto de interés con las mismas clases
        [Fact]
        public void IntercambiarClasesConservaLosPuntosDeInteres()
        {
            ModeloDominio md = new Proyecto("P", "", "1", "", "", "").Modelo_Dominio;
            md.ClaseNueva("A", 0);
            md.ClaseNueva("B", 0);
            md.ClaseNueva("C", 0);
            PuntoInteres pi = md.PuntosInteres[md.PuntoInteresNuevo("Pedidos", "")];
            pi.AddClase(0);
            pi.AddClase(2);
            md.IntercambiarClases(0, 1);
            Assert.Equal("A", md.Clases[pi.getIDClase(0)].getNombre());
            Assert.Equal("C", md.Clases[pi.getIDClase(1)].getNombre());
        }
    }
}
