/*
 * Drives the domain and use-case relationship dialogs and the point-of-interest dialog. Each test
 * builds a Proyecto in memory, shows the dialog without a modal loop, and sets private controls
 * fetched by Campo. It then presses Aceptar through Avisos.Pulsar, which counts the message boxes
 * raised, and checks the model, or whether anything was created when input is rejected. The
 * point-of-interest test also saves the project and reopens it through the internal
 * FicheroProyecto to check what persists.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static SET.Tests.Campos;

namespace SET.Tests
{
    public class DialogosRelacionTests
    {
        /// <summary>
        /// Total of message boxes counted by Aceptar. xUnit creates a new instance for each test,
        /// so it starts at 0 every time.
        /// </summary>
        private int iCuadros;

        // Pulsa Aceptar y cuenta los MessageBox que abra el diálogo.
        private void Aceptar(Form f)
        {
            iCuadros += Avisos.Pulsar(Campo<Button>(f, "btnAceptar"));
        }

        /// <summary>
        /// Lays out classes C0..Cn-1 220 apart horizontally, alternating y between 0 and 100, each
        /// 140x100. For example, i=1 gives position (220,100) and centre (290,150).
        /// </summary>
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
            // Checking items 0 and 2 is expected to store class IDs 0 and 2, as asserted after the
            // file round trip.
            clb.SetItemChecked(2, true);
            Aceptar(d);
            d.Dispose();

            // The file is deleted in finally even if saving or opening fails. The assertions run
            // afterwards, on the reopened p2.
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
        public void AsociacionEntreClases()
        {
            Proyecto p = ProyectoConClases(3);
            // The dialog opens with class 1 as origin. Destination index 2 gives a relation C1 to
            // C2, and multiplicity A keeps "1".
            DialogoRelacionDominio d = new DialogoRelacionDominio(p, 1);
            d.Show();
            Campo<ComboBox>(d, "cbDestino").SelectedIndex = 2;
            Campo<ComboBox>(d, "cbMultB").Text = "0..*";
            Aceptar(d);
            Assert.Equal(CTE.EM_RELACION, d.getTipoRelacionCreada());
            RelacionClase r = p.Modelo_Dominio.Relaciones[d.getRelacionCreada()];
            d.Dispose();
            Assert.Equal(1, p.Modelo_Dominio.getNumRelaciones());
            Assert.Equal(1, r.getIDClaseA());
            Assert.Equal(2, r.getIDClaseB());
            Assert.Equal(CTE.RL_ASOCIACION, r.getTipo());
            Assert.Equal("1", r.getMultiplicidadA());
            Assert.Equal("0..*", r.getMultiplicidadB());
        }

        [Fact]
        public void RelacionNariaEntreTresClases()
        {
            Global.iModeloActual = CTE.MODELO_DOMINIO;
            Proyecto p = ProyectoConClases(4);
            DialogoRelacionDominio d = new DialogoRelacionDominio(p, 0);
            d.Show();
            Campo<ComboBox>(d, "cbTipo").SelectedIndex = 6;
            ListView lv = Campo<ListView>(d, "lvClases");
            // Together with origin class 0, checking items 1 and 2 gives three classes. So three
            // legs are expected, leg i having class i at end A and the n-ary relation at end B.
            lv.Items[1].Checked = true;
            lv.Items[2].Checked = true;
            Aceptar(d);
            Assert.Equal(CTE.EM_RELACIONNARIA, d.getTipoRelacionCreada());
            RelacionClaseNaria rn = p.Modelo_Dominio.RelacionesNarias[d.getRelacionCreada()];
            d.Dispose();
            Assert.Equal("RN_0", rn.getNombre());
            Assert.Equal(3, rn.getN());
            Assert.Equal(3, p.Modelo_Dominio.getNumRelaciones());
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(i, p.Modelo_Dominio.Relaciones[rn.getIDRelacion(i)].getIDClaseA());
                Assert.Equal(CTE.EM_RELACIONNARIA, p.Modelo_Dominio.Relaciones[rn.getIDRelacion(i)].getTipoElementoB());
            }
            // Rombo de 40x40 centrado entre los centros (70,50), (290,150) y (510,50)
            Assert.Equal(270, rn.Apariencia.getPosX());
            // Class centres average to x=(70+290+510)/3=290 and y=(50+150+50)/3≈83.3; subtracting
            // half the 40-pixel size gives 270 and 63.
            Assert.Equal(63, rn.Apariencia.getPosY());
            Assert.Equal(40, rn.Apariencia.getTamX());
        }

        [Fact]
        public void GeneralizacionReflexivaSeRechaza()
        {
            Proyecto p = ProyectoConClases(2);
            DialogoRelacionDominio d = new DialogoRelacionDominio(p, 1);
            d.Show();
            Campo<ComboBox>(d, "cbTipo").SelectedIndex = CTE.RL_GENERALIZACION;
            // Destination index 1 is the origin class itself, so this is a generalization of a
            // class to itself. One message box is expected, with no result and no relation.
            Campo<ComboBox>(d, "cbDestino").SelectedIndex = 1;
            Aceptar(d);
            Assert.Equal(1, iCuadros);
            Assert.Equal(DialogResult.None, d.DialogResult);
            Assert.Equal(-1, d.getRelacionCreada());
            Assert.Equal(0, p.Modelo_Dominio.getNumRelaciones());
            d.Dispose();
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
            // Accepting the dialog with its initial choices on use case 0 is expected to repeat
            // this inclusion, so it is rejected with one message box.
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
            // A no-op EscribirConsola delegate is set before Guardar or Abrir is invoked; the
            // method's bool result is returned.
            t.GetField("EscribirConsola").SetValue(f, new dlgtEscribirConsola(delegate(string s) { }));
            return (bool)t.GetMethod(sMetodo).Invoke(f, null);
        }
    }
}
