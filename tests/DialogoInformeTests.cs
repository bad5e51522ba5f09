/*
 * Tests the report dialog (DialogoInforme) through reflection on its private controls, fields and
 * handlers. A small project is built, Global.cConfig is set to the configuration the dialog
 * receives, and printing is simulated page by page to record which section each page belongs to.
 * The tests cover three things: which checked sections appear, a long description running onto a
 * second page, and report options saved to a file coming back when a new dialog starts from that
 * file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SET.Tests
{
    public class DialogoInformeTests
    {
        /// <summary>
        /// Campo and Llamar look members up on typeof(DialogoInforme), not on the object's runtime
        /// type, so only members declared there are found; a wrong name gives null and the
        /// following GetValue or Invoke throws NullReferenceException.
        /// </summary>
        private const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Instance;

        private static object Campo(object o, string sNombre)
        {
            return typeof(DialogoInforme).GetField(sNombre, F).GetValue(o);
        }

        private static void Llamar(object o, string sNombre, params object[] args)
        {
            typeof(DialogoInforme).GetMethod(sNombre, F).Invoke(o, args);
        }

        // Configuración por defecto (FicheroConfiguracion es internal); Impresion y Diagrama la leen de Global
        private static Configuracion ConfiguracionPorDefecto()
        {
            Type t = typeof(Proyecto).Assembly.GetType("SET.FicheroConfiguracion");
            // Passing true lets Activator use a non-public parameterless constructor too.
            object f = Activator.CreateInstance(t, true);
            return (Configuracion)t.GetMethod("getConfiguracion").Invoke(f, null);
        }

        // Proyecto pequeño: una clase con un atributo, un punto de interés, un actor y un caso de uso
        private static Proyecto ProyectoPequeno(string sDescripcion)
        {
            Proyecto p = new Proyecto("Biblioteca", "Ana\r\nLuis", "1.0", "01/02/2026", sDescripcion, "Enunciado breve.");
            ModeloDominio md = p.Modelo_Dominio;
            int c = md.ClaseNueva("Libro", 0);
            // These coordinates are what InformeIncluyeSoloLasSeccionesMarcadas reads back after
            // printing (X 100, height 60) to show that drawing the elements leaves the model as it
            // was.
            md.Clases[c].Apariencia.setPos(100, 100);
            md.Clases[c].Apariencia.setTam(120, 60);
            md.Clases[c].setDescripcion("Un libro del catálogo.");
            md.Clases[c].AtributoNuevo("titulo", 0, 0);
            int pi = md.PuntoInteresNuevo("Préstamos", "Lo que se presta.");
            md.PuntosInteres[pi].AddClase(c);
            ModeloCasosUso mcu = p.Modelo_CasosUso;
            mcu.Paquetes[0].Apariencia.setPos(180, 160);
            mcu.Paquetes[0].Apariencia.setTam(400, 700);
            int a = mcu.ActorNuevo("Socio", 0);
            mcu.Actores[a].Apariencia.setPos(60, 300);
            int cu = mcu.CasoUsoNuevo("Pedir libro", 0);
            mcu.CasosUso[cu].Apariencia.setPos(50, 50);
            mcu.CasosUso[cu].Apariencia.setTam(120, 50);
            mcu.CasosUso[cu].setDocumentacion(@"{\rtf1\ansi Flujo principal: el socio pide un libro.\par}");
            mcu.RelacionNueva(CTE.EM_ACTOR, a, CTE.EM_CASOUSO, cu, 0);
            return p;
        }

        private static DialogoInforme Dialogo(Proyecto p, Configuracion cfg)
        {
            // Assigned before the dialog is built, so the dialog and anything reading
            // Global.cConfig during printing use the same configuration object.
            Global.cConfig = cfg;
            DialogoInforme dlg = new DialogoInforme(p, cfg);
            dlg.CreateControl();
            return dlg;
        }

        // Lo que hace PrintDocument.Print(): BeginPrint y PrintPage hasta que no haya más páginas.
        // Devuelve la sección (CTE.INF_*) de cada página.
        private static List<int> Imprimir(DialogoInforme dlg)
        {
            List<int> lSecciones = new List<int>();
            object doc = Campo(dlg, "pdInforme");
            // BeginPrint runs once before any page, as in a real print job, so the handler can
            // reset its state before the first PrintPage.
            Llamar(dlg, "pdInforme_BeginPrint", doc, new PrintEventArgs());
            PrintPageEventArgs e;
            do
            {
                // 827 x 1169 hundredths of an inch is an A4 page; a 40 margin on every side leaves
                // 827 − 80 = 747 by 1169 − 80 = 1089 for the margin bounds.
                Bitmap bmp = new Bitmap(827, 1169);
                e = new PrintPageEventArgs(Graphics.FromImage(bmp), new Rectangle(40, 40, 747, 1089),
                                           new Rectangle(0, 0, 827, 1169), null);
                Llamar(dlg, "pdInforme_PrintPage", doc, e);
                // Read right after each page, so each entry is the value that page's handler left
                // in iSeccion.
                lSecciones.Add((int)Campo(dlg, "iSeccion"));
            } while (e.HasMorePages && lSecciones.Count < 50);
            return lSecciones;
        }

        [Fact]
        public void InformeIncluyeSoloLasSeccionesMarcadas()
        {
            Proyecto p = ProyectoPequeno("Gestión de préstamos.");
            DialogoInforme dlg = Dialogo(p, ConfiguracionPorDefecto());

            Assert.Equal(new List<int> { CTE.INF_PORTADA, CTE.INF_DATOS, CTE.INF_D_DIAGRAMA, CTE.INF_D_ELEMENTOS,
                                         CTE.INF_D_INTERES, CTE.INF_CU_DIAGRAMA, CTE.INF_CU_ELEMENTOS }, Imprimir(dlg));

            ((CheckBox)Campo(dlg, "cbPortada")).Checked = false;
            ((CheckBox)Campo(dlg, "cbDDiagrama")).Checked = false;
            ((CheckBox)Campo(dlg, "cbCUDescripcion")).Checked = false;
            ((CheckBox)Campo(dlg, "cbCUDocumentacion")).Checked = false;
            // Unchecking the cover also disables its subtitle box.
            Assert.False(((TextBox)Campo(dlg, "tbPortadaSubtitulo1")).Enabled);
            // With both use-case description and documentation unchecked, INF_CU_ELEMENTOS also
            // disappears, along with the cover and the domain diagram.
            Assert.Equal(new List<int> { CTE.INF_DATOS, CTE.INF_D_ELEMENTOS, CTE.INF_D_INTERES, CTE.INF_CU_DIAGRAMA },
                         Imprimir(dlg));
            // El modelo queda como estaba tras dibujar los elementos
            Assert.Equal(100, p.Modelo_Dominio.Clases[0].Apariencia.getPosX());
            Assert.Equal(60, p.Modelo_Dominio.Clases[0].Apariencia.getTamY());
            dlg.Dispose();
        }

        [Fact]
        public void DescripcionLargaSigueEnLaPaginaSiguiente()
        {
            // 200 copies of an 89-character sentence give 17,800 characters, more than one page of
            // description text.
            string sLarga = "";
            for (int i = 0; i < 200; i++)
                sLarga += "La biblioteca presta libros a sus socios durante un plazo fijo y registra cada préstamo. ";
            DialogoInforme dlg = Dialogo(ProyectoPequeno(sLarga), ConfiguracionPorDefecto());

            List<int> lSecciones = Imprimir(dlg);
            // The description takes exactly two INF_DATOS pages at the default settings, and the
            // next page starts the domain diagram.
            Assert.Equal(new List<int> { CTE.INF_PORTADA, CTE.INF_DATOS, CTE.INF_DATOS },
                         lSecciones.GetRange(0, 3));
            Assert.Equal(CTE.INF_D_DIAGRAMA, lSecciones[3]);
            dlg.Dispose();
        }

        [Fact]
        public void ModeloGuardadoSeAbreConLasMismasOpciones()
        {
            string sFichero = Path.Combine(Path.GetTempPath(), "DialogoInformeTests.srm");
            Configuracion cfg = ConfiguracionPorDefecto();
            DialogoInforme dlg = Dialogo(ProyectoPequeno(""), cfg);
            ((CheckBox)Campo(dlg, "cbDAtributos")).Checked = false;
            ((CheckBox)Campo(dlg, "cbPortadaImagen")).Checked = true;
            ((TextBox)Campo(dlg, "tbPortadaSubtitulo1")).Text = "Memoria final";
            ((NumericUpDown)Campo(dlg, "nudPortadaImagenAlto")).Value = 250;
            // Writes the dialog's current option values to the file.
            Llamar(dlg, "GuardarModelo", sFichero);
            dlg.Dispose();

            // El diálogo empieza por el modelo de informe de la configuración
            cfg.sModeloInforme = sFichero;
            DialogoInforme dlg2 = Dialogo(ProyectoPequeno(""), cfg);
            Assert.False(((CheckBox)Campo(dlg2, "cbDAtributos")).Checked);
            Assert.True(((CheckBox)Campo(dlg2, "cbPortadaImagen")).Checked);
            // Never changed before saving, so its default value must survive the save and load.
            Assert.True(((CheckBox)Campo(dlg2, "cbDDiagrama")).Checked);
            Assert.Equal("Memoria final", ((TextBox)Campo(dlg2, "tbPortadaSubtitulo1")).Text);
            Assert.Equal(250, ((NumericUpDown)Campo(dlg2, "nudPortadaImagenAlto")).Value);
            // Enabled follows cbPortadaImagen, so loading a checked box must also re-enable the
            // image path box.
            Assert.True(((TextBox)Campo(dlg2, "tbPortadaImagen")).Enabled);
            dlg2.Dispose();
            File.Delete(sFichero);
        }
    }
}
