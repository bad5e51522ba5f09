/*
 * Tests for the use-case model. They check that a relation's description survives its property
 * sheet, and that the use-case documentation dialog rebuilds the flow steps when reopened:
 * two-digit steps, a first-step condition, an action beginning with "Si " and an empty last step.
 * They also check the main form's canvas sizing. Dialogs are driven by writing their private
 * controls through Campo and clicking buttons with PerformClick. Private frmPrincipal methods are
 * invoked through Llamar.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SET.Tests.Campos;

namespace SET.Tests
{
    // Modelo de casos de uso: hojas de propiedades y documentación
    public class CasosUsoTests
    {
        // La descripción de una relación editada en la hoja se guarda, como hace PropiedadCambiada
        [Fact]
        public void DescripcionRelacionSeGuarda()
        {
            ModeloCasosUso m = new ModeloCasosUso();
            int iA = m.ActorNuevo("Cliente", 0);
            int iC = m.CasoUsoNuevo("Comprar", 0);
            int iR = m.RelacionNueva(Global.TIPO_ACTOR, iA, Global.TIPO_CASOUSO, iC, 0);
            propRelacionCasoUso pc = new propRelacionCasoUso();
            // The sheet is filled from the relation; an edited description reaches the model only
            // when GuardarDatos is called with that same relation.
            pc.CargarDatos(m.Relaciones[iR]);

            pc.Descripción = "inicia";
            pc.GuardarDatos(m.Relaciones[iR]);

            Assert.Equal("inicia", m.Relaciones[iR].getDescripcion());
        }

        // Un flujo de 11 pasos guardado y vuelto a abrir conserva el texto y el tipo de los pasos 10 y 11
        [Fact]
        public void PasosDeDosCifrasSeRecargan()
        {
            ModeloCasosUso m = new ModeloCasosUso();
            int iC = m.CasoUsoNuevo("Comprar", 0);
            DialogoCUDocumentacion d = new DialogoCUDocumentacion(m, iC);
            d.Show();
            // Each btnAccion click adds one step from the current radio button and text boxes.
            // Only step 10 is a condition, so the reload checks both the type and the text at
            // two-digit numbers.
            for (int i = 1; i <= 11; i++)
            {
                Campo<RadioButton>(d, i == 10 ? "rbCondicion" : "rbAccion").Checked = true;
                Campo<TextBox>(d, "tbPaso1").Text = (i == 10) ? "Si hay stock" : "Paso " + i;
                Campo<TextBox>(d, "tbPaso2").Text = "Reservar";
                Campo<Button>(d, "btnAccion").PerformClick();
            }
            // Saving, disposing and then opening a new dialog on the same use case forces the
            // steps to be read back from the stored documentation rather than from the first
            // dialog.
            Campo<Button>(d, "btnGuardar").PerformClick();
            d.Dispose();

            d = new DialogoCUDocumentacion(m, iC);
            d.Show();
            Campo<RadioButton>(d, "rbEditar").Checked = true;
            // The step combo is zero-based, so index 9 is step 10 and index 10 is step 11.
            Campo<ComboBox>(d, "cbPaso").SelectedIndex = 9;
            Assert.True(Campo<RadioButton>(d, "rbCondicion").Checked);
            Assert.Equal("Si hay stock", Campo<TextBox>(d, "tbPaso1").Text);
            Campo<ComboBox>(d, "cbPaso").SelectedIndex = 10;
            Assert.Equal("Paso 11", Campo<TextBox>(d, "tbPaso1").Text);
            d.Dispose();
        }
    

        // Al pasar a editar, el primer paso, una condición, se muestra en las dos cajas
        [Fact]
        public void EditarMuestraLaCondicionDelPrimerPaso()
        {
            ModeloCasosUso m = new ModeloCasosUso();
            DialogoCUDocumentacion d = new DialogoCUDocumentacion(m, m.CasoUsoNuevo("Comprar", 0));
            d.Show();
            Campo<RadioButton>(d, "rbCondicion").Checked = true;
            Campo<TextBox>(d, "tbPaso1").Text = "Si hay stock";
            Campo<TextBox>(d, "tbPaso2").Text = "Reservar";
            Campo<Button>(d, "btnAccion").PerformClick();
            Campo<RadioButton>(d, "rbEditar").Checked = true;
            Assert.Equal("Si hay stock", Campo<TextBox>(d, "tbPaso1").Text);
            Assert.Equal("Reservar", Campo<TextBox>(d, "tbPaso2").Text);
            d.Dispose();
        }

        // Una acción que empieza por "Si " y un último paso vacío se vuelven a abrir como se escribieron
        [Fact]
        public void AccionConSiYPasoVacioSeRecargan()
        {
            ModeloCasosUso m = new ModeloCasosUso();
            int iC = m.CasoUsoNuevo("Comprar", 0);
            // The RTF is written directly: step 1 is an action whose text starts with "Si " and
            // step 2 is empty. After reloading, the action must still be shown as an action.
            m.CasosUso[iC].setDocumentacion(@"{\rtf1\ansi \par 1. Si quiere, el cliente paga\par \par 2. \par }");

            DialogoCUDocumentacion d = new DialogoCUDocumentacion(m, iC);
            d.Show();
            Campo<RadioButton>(d, "rbEditar").Checked = true;
            Assert.True(Campo<RadioButton>(d, "rbAccion").Checked);
            Assert.Equal("Si quiere, el cliente paga", Campo<TextBox>(d, "tbPaso1").Text);
            d.Dispose();
        }

        // Cambiar el lienzo con el modelo de casos de uso a la vista lo deja girado, como el zoom
        [Fact]
        public void LienzoEnCasosUsoSeMuestraGirado()
        {
            frmPrincipal frm = new frmPrincipal();
            frm.Show();
            typeof(frmPrincipal).GetField("pProyecto", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, new Proyecto("P", "", "1", "", "", ""));
            // This puts the use-case model in view and sets the zoom before the canvas dialog is
            // opened.
            Llamar(frm, "SeleccionarModelo", 1, false);
            Llamar(frm, "DiagramaZoom", 100);
            Timer t = new Timer();
            t.Interval = 100;
            // DiagramaLienzo shows its dialog modally, so this tick runs inside that dialog's
            // message loop. It finds the DialogoLienzo, enters 1000 wide by 700 high and accepts.
            // Returning after the first match handles one dialog per tick.
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is DialogoLienzo)) continue;
                    Campo<NumericUpDown>(f, "nudAncho").Value = 1000;
                    Campo<NumericUpDown>(f, "nudAlto").Value = 700;
                    Campo<Button>(f, "btnAceptar").PerformClick();
                    return;
                }
            };
            t.Start();
            Llamar(frm, "DiagramaLienzo");
            t.Dispose();
            // The expected Size(700, 1000) is the entered 1000 x 700 with width and height
            // swapped.
            Assert.Equal(new Size(700, 1000), Campo<Panel>(frm, "pDiagrama").Size);
            frm.Dispose();
        }

        private static object Llamar(frmPrincipal frm, string sMetodo, params object[] oArgs)
        {
            // Only non-public instance methods of frmPrincipal are looked up; the arguments are
            // passed in order, and the result comes back as object.
            return typeof(frmPrincipal).GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, oArgs);
        }
    }
}
