/*
 * Exercises the zoom, canvas and project-properties dialogs by writing private controls found
 * through reflection, showing the form and clicking a button. The tests then check the dialog
 * getters or the Proyecto. Accept must deliver the new values; Cancel, or an empty project name,
 * must leave the original ones.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SET.Tests
{
    public class DialogosSimplesTests
    {
        // Los controles son privados: se leen por reflexión, como haría el diseñador.
        private static T Control<T>(Form f, string sNombre)
        {
            // The field is looked up on the runtime type as a non-public instance field. A wrong
            // name makes GetField return null, and GetValue then throws.
            return (T)f.GetType().GetField(sNombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        private static void Pulsar(Form f, string sBoton)
        {
            // The form is shown first because PerformClick does nothing on a button that cannot be
            // selected, and a button on a hidden form cannot be.
            f.Show();
            Control<Button>(f, sBoton).PerformClick();
        }

        [Fact]
        public void ZoomAceptarDevuelveElValorNuevo()
        {
            DialogoZoom dlg = new DialogoZoom(100);
            Control<NumericUpDown>(dlg, "nudZoom").Value = 150;
            Pulsar(dlg, "btnAceptar");
            Assert.Equal(150, dlg.getZoom());
            dlg.Dispose();
        }

        [Fact]
        public void ZoomCancelarDevuelveElValorInicial()
        {
            DialogoZoom dlg = new DialogoZoom(75);
            Control<NumericUpDown>(dlg, "nudZoom").Value = 150;
            Pulsar(dlg, "btnCancelar");
            // Cancel discards the 150 typed in and gives back the constructor's 75.
            Assert.Equal(75, dlg.getZoom());
            dlg.Dispose();
        }

        [Fact]
        public void LienzoAceptarDevuelveTamSinTocarElProyecto()
        {
            Proyecto p = new Proyecto();
            p.setLienzo(800, 600);
            DialogoLienzo dlg = new DialogoLienzo(p);
            Control<NumericUpDown>(dlg, "nudAncho").Value = 1200;
            Control<NumericUpDown>(dlg, "nudAlto").Value = 900;
            Pulsar(dlg, "btnAceptar");
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal(1200, dlg.getAncho());
            Assert.Equal(900, dlg.getAlto());
            // The dialog only reports the new size; the project canvas stays at 800.
            Assert.Equal(800, p.getLienzoX());
            dlg.Dispose();
        }

        private static Proyecto NuevoProyecto()
        {
            // The date is formatted with ToShortDateString here and again in the assertion, so the
            // comparison holds in any culture.
            return new Proyecto("P", "A", "1.5", new DateTime(2020, 5, 17).ToShortDateString(), "D", "E");
        }

        private static DialogoPropiedades Editar(Proyecto p, string sNombre)
        {
            DialogoPropiedades dlg = new DialogoPropiedades(p);
            Control<TextBox>(dlg, "tbNombre").Text = sNombre;
            // A multi-line author with CRLF must reach the project unchanged.
            Control<TextBox>(dlg, "tbAutor").Text = "Ana\r\nLuis";
            Control<NumericUpDown>(dlg, "nudVersion").Value = 2.25m;
            Control<DateTimePicker>(dlg, "dtpFecha").Value = new DateTime(2021, 1, 2);
            Control<TextBox>(dlg, "tbDescripcion").Text = "Desc";
            Control<TextBox>(dlg, "tbEnunciado").Text = "Enun";
            return dlg;
        }

        [Fact]
        public void PropiedadesAceptarEscribeEnElProyecto()
        {
            Proyecto p = NuevoProyecto();
            DialogoPropiedades dlg = Editar(p, "Q");
            Pulsar(dlg, "btnAceptar");
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal("Q", p.getNombre());
            Assert.Equal("Ana\r\nLuis", p.getAutor());
            // Version is compared as a number parsed in the current culture, so the exact string
            // format does not matter.
            Assert.Equal(2.25m, decimal.Parse(p.getVersion()));
            Assert.Equal(new DateTime(2021, 1, 2).ToShortDateString(), p.getFechaCreacion());
            Assert.Equal("Desc", p.getDescripcion());
            Assert.Equal("Enun", p.getEnunciado());
            dlg.Dispose();
        }

        [Fact]
        public void PropiedadesCancelarNoCambiaElProyecto()
        {
            Proyecto p = NuevoProyecto();
            DialogoPropiedades dlg = Editar(p, "Q");
            Pulsar(dlg, "btnCancelar");
            Assert.Equal("P", p.getNombre());
            Assert.Equal("A", p.getAutor());
            Assert.Equal("1.5", p.getVersion());
            Assert.Equal("E", p.getEnunciado());
            dlg.Dispose();
        }

        [Fact]
        public void PropiedadesNombreVacioRechazado()
        {
            Proyecto p = NuevoProyecto();
            DialogoPropiedades dlg = Editar(p, "");
            dlg.Show();
            // An empty name raises one message box, the dialog stays open and neither name nor
            // author is written.
            Assert.Equal(1, Avisos.Pulsar(Control<Button>(dlg, "btnAceptar")));
            Assert.Equal(DialogResult.None, dlg.DialogResult);
            Assert.True(dlg.Visible);
            Assert.Equal("P", p.getNombre());
            Assert.Equal("A", p.getAutor());
            dlg.Dispose();
        }
    }
}
