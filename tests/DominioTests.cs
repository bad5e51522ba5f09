using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SET.Tests.Campos;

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
            Proyecto p = ConClaseAsociacion(1);
            ModeloDominio md = p.Modelo_Dominio;
            frmPrincipal frm = Abrir(p);
            Llamar(frm, "Seleccionar", 2, 0);
            // Las confirmaciones se cierran solas (Avisos); cerrar un cuadro Sí/No no es "No"
            Button btn = Boton(frm, "Dominio_EliminarElemento");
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

        // Botón de la ventana que llama a sMetodo, para pulsarlo mientras los avisos se cierran solos
        private static Button Boton(frmPrincipal frm, string sMetodo)
        {
            Button btn = new Button();
            frm.Controls.Add(btn);
            btn.Click += delegate { Llamar(frm, sMetodo); };
            return btn;
        }

        // A, B y C; A_B es la clase asociación de A-B y C se relaciona con la clase iOtra
        private static Proyecto ConClaseAsociacion(int iOtra)
        {
            Proyecto p = new Proyecto("P", "", "1", "", "", "");
            ModeloDominio md = p.Modelo_Dominio;
            md.ClaseNueva("A", 0);
            md.ClaseNueva("B", 0);
            md.ClaseNueva("C", 0);
            int r = md.RelacionNueva(0, 1, CTE.RL_CLASEASOCIACION, "", "1", "*");
            md.Clases[md.ClaseNueva("A_B", 0)].setAsociacion(r);
            md.RelacionNueva(2, iOtra, CTE.RL_ASOCIACION, "", "1", "*");
            return p;
        }

        private static frmPrincipal Abrir(Proyecto p)
        {
            frmPrincipal frm = new frmPrincipal();
            frm.Show();
            typeof(frmPrincipal).GetField("pProyecto", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, p);
            Global.iModeloActual = CTE.MODELO_DOMINIO;
            Llamar(frm, "ActualizarModelo");
            return frm;
        }

        // Pulsa el botón; el cuadro cuyo texto lleva sTexto se contesta No y los demás se cierran
        private static void PulsarNo(Button btn, string sTexto)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.GetType().Name.Contains("MessageBox")) continue;
                    if (Campo<string>(f, "msgbox_text").Contains(sTexto)) f.DialogResult = DialogResult.No; else f.Close();
                    return;
                }
            };
            t.Start();
            btn.PerformClick();
            t.Dispose();
        }

        // Eliminar la clase 0 quita su relación y no las patas de la n-aria 0, cuyo extremo B también vale 0
        [Fact]
        public void EliminarClaseNoEliminaLasPatasDeLaNariaDeSuMismoNumero()
        {
            Proyecto p = new Proyecto("P", "", "1", "", "", "");
            ModeloDominio md = p.Modelo_Dominio;
            int n = md.RelacionNariaNueva("N", "");
            md.ClaseNueva("A", 0);
            for (int i = 1; i <= 3; i++)
                md.RelacionNuevaConNaria(md.ClaseNueva("C" + i, 0), n);
            md.RelacionNueva(0, 1, CTE.RL_ASOCIACION, "", "1", "*");
            frmPrincipal frm = Abrir(p);
            Llamar(frm, "Seleccionar", 2, 0);
            Button btn = Boton(frm, "Dominio_EliminarElemento");
            Avisos.Pulsar(btn);
            Assert.Equal(3, md.getNumRelaciones());
            for (int i = 0; i < 3; i++)
                Assert.Equal(CTE.EM_RELACIONNARIA, md.Relaciones[i].getTipoElementoB());
            frm.Dispose();
        }

        // Contestar No a que la clase es una clase asociación deja también sus relaciones
        [Fact]
        public void EliminarClaseAsociacionCanceladaConservaSusRelaciones()
        {
            Proyecto p = ConClaseAsociacion(3);
            ModeloDominio md = p.Modelo_Dominio;
            frmPrincipal frm = Abrir(p);
            Llamar(frm, "Seleccionar", 2, 3);
            Button btn = Boton(frm, "Dominio_EliminarElemento");
            PulsarNo(btn, "es una clase asociación");
            Assert.Equal(4, md.getNumClases());
            Assert.Equal(2, md.getNumRelaciones());
            frm.Dispose();
        }

        // Con una relación n-aria seleccionada no se crea un atributo en la última clase de un atributo
        [Fact]
        public void NuevoAtributoConRelacionNariaSeleccionadaSeRechaza()
        {
            Proyecto p = new Proyecto("P", "", "1", "", "", "");
            ModeloDominio md = p.Modelo_Dominio;
            int n = md.RelacionNariaNueva("N", "");
            for (int i = 0; i < 3; i++)
                md.RelacionNuevaConNaria(md.ClaseNueva("C" + i, 0), n);
            frmPrincipal frm = Abrir(p);
            Global.iIDClase = 0;
            Llamar(frm, "Seleccionar", CTE.EM_RELACIONNARIA, n);
            Button btn = Boton(frm, "Dominio_NuevoAtributo");
            Assert.Equal(1, Avisos.Pulsar(btn));
            Assert.Equal(0, md.Clases[0].getNumAtributos());
            frm.Dispose();
        }

        // Dar a un atributo el nombre de otro, en la hoja de la clase o en la suya, se avisa y no se aplica
        // ni se anota en la consola como cambio hecho
        [Fact]
        public void RenombrarAtributoConNombreRepetidoSeRechaza()
        {
            Proyecto p = new Proyecto("P", "", "1", "", "", "");
            Clase c = p.Modelo_Dominio.Clases[p.Modelo_Dominio.ClaseNueva("A", 0)];
            c.AtributoNuevo("Edad", 1, 0);
            c.AtributoNuevo("Nombre", 1, 0);
            frmPrincipal frm = Abrir(p);
            GridItem gi = null;
            Button btn = new Button();
            frm.Controls.Add(btn);
            btn.Click += delegate { Llamar(frm, "PropiedadCambiada", gi, "Nombre", "Edad"); };
            Llamar(frm, "Seleccionar", 2, 0);
            Llamar(frm, "ActualizarPropiedades");
            gi = Buscar(Campo<PropertyGrid>(frm, "pgPropiedades").SelectedGridItem, "[1]");
            Assert.Equal(1, Avisos.Pulsar(btn));
            Assert.DoesNotContain("Cambio de valor", Campo<TextBox>(frm, "tbConsola").Text);

            Global.iIDClase = 0;
            Llamar(frm, "Seleccionar", 3, 1);
            Llamar(frm, "ActualizarPropiedades");
            gi = Buscar(Campo<PropertyGrid>(frm, "pgPropiedades").SelectedGridItem, "Nombre");
            gi.PropertyDescriptor.SetValue(Campo<object>(frm, "pcAtributo"), "Edad");
            Assert.Equal(1, Avisos.Pulsar(btn));
            Assert.Equal("Nombre", c.Atributos[1].getNombre());
            frm.Dispose();
        }

        // Busca en toda la rejilla, desde su raíz, la fila con la etiqueta dada
        private static GridItem Buscar(GridItem gi, string sEtiqueta)
        {
            while (gi.Parent != null) gi = gi.Parent;
            return Hallar(gi, sEtiqueta);
        }

        private static GridItem Hallar(GridItem gi, string sEtiqueta)
        {
            if (gi.Label == sEtiqueta) return gi;
            foreach (GridItem h in gi.GridItems)
            {
                GridItem g = Hallar(h, sEtiqueta);
                if (g != null) return g;
            }
            return null;
        }
    }
}
