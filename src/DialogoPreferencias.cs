/*
 * Lets the user edit a Configuracion through a preferences form. The constructor fills the
 * controls from cConfig. The color, font, folder and file buttons change only the controls, or the
 * form's own Font fields. Aceptar copies everything back into cConfig through LeerConfiguracion.
 * The caller shows the dialog and then reads the result with getConfiguracion, which sees no edits
 * unless Aceptar ran. Each color is stored in the BackColor of its own button, so that button both
 * shows the color and holds it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoPreferencias : Form
    {
        /// <summary>
        /// Settings being edited: MostrarConfiguracion reads it, LeerConfiguracion is the only
        /// method that assigns its fields, and getConfiguracion hands it back.
        /// </summary>
        private Configuracion cConfig;
        /// <summary>
        /// Picked fonts are held here between the font dialog and LeerConfiguracion, because the
        /// labels that show them keep only a text summary and cannot hold a Font.
        /// </summary>
        private Font fDTitulo, fDTexto;
        private Font fCUSubsistema, fCUTitulo, fCUTexto;

        public DialogoPreferencias(Configuracion Config)
        {
            // Must run before MostrarConfiguracion, since it creates every control that method
            // assigns; the other order would throw on the first control.
            InitializeComponent();
            // Configuracion es una estructura: la asignación hace una copia propia, y la del
            // llamador solo cambia si recoge getConfiguracion() tras Aceptar.
            cConfig = Config;
            // Fills the controls now, so the form opens showing the received values.
            MostrarConfiguracion();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Los controles pasan a la copia solo aquí; al cancelar getConfiguracion() devuelve la
            // configuración recibida.
            LeerConfiguracion();
        }

        /// <summary>
        /// Read this after the dialog closes. If Aceptar was clicked more than once, each click
        /// re-read the controls, so the last values win.
        /// </summary>
        public Configuracion getConfiguracion()
        {
            return cConfig;
        }

        /// <summary>
        /// Rellena los controles con la copia de la configuración
        /// </summary>
        private void MostrarConfiguracion()
        {
            //Diagrama de clases
            cbDMostrarRejilla.Checked = cConfig.bDMostrarRejilla;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the number is outside
            // the control's Minimum..Maximum. A stored value beyond those bounds therefore makes
            // the constructor fail here.
            nudDTamRejilla.Value = cConfig.iDTamRejilla;
            nudDDesplazamiento.Value = cConfig.iDDesplazamiento;
            cbDMostrarContenedor.Checked = cConfig.bDMostrarContenedor;
            cbDAjustar.Checked = cConfig.bDAjustar;

            // Each color is parked in its button's BackColor; btnColor_Click edits it there and
            // LeerConfiguracion reads it back, so the button is the only holder of the edited
            // color.
            btnCDTexto.BackColor = cConfig.cDTexto;
            btnCDClaseNormal.BackColor = cConfig.cDClaseNormal;
            btnCDClaseSeleccion.BackColor = cConfig.cDClaseSeleccion;
            btnCDClaseRelleno.BackColor = cConfig.cDClaseRelleno;
            btnCDRelacionNormal.BackColor = cConfig.cDRelacionNormal;
            btnCDRelacionSeleccion.BackColor = cConfig.cDRelacionSeleccion;
            btnCDRelacionNariaNormal.BackColor = cConfig.cDRelacionNariaNormal;
            btnCDRelacionNariaSeleccion.BackColor = cConfig.cDRelacionNariaSeleccion;
            btnCDRelacionNariaRelleno.BackColor = cConfig.cDRelacionNariaRelleno;

            // The fonts are kept in fields rather than controls; if the user never opens a font
            // picker, the same Font goes back unchanged on Aceptar.
            fDTitulo = cConfig.fDTitulo;
            fDTexto = cConfig.fDTexto;
            // MostrarFuente reads Name and Size, so a null font in the configuration throws at
            // this point.
            MostrarFuente(lblFDTitulo, fDTitulo);
            MostrarFuente(lblFDTexto, fDTexto);

            //Diagrama de casos de uso
            cbCUMostrarRejilla.Checked = cConfig.bCUMostrarRejilla;
            nudCUTamRejilla.Value = cConfig.iCUTamRejilla;
            nudCUDesplazamiento.Value = cConfig.iCUDesplazamiento;

            btnCCUTexto.BackColor = cConfig.cCUTexto;
            btnCCUPaqueteNormal.BackColor = cConfig.cCUPaqueteNormal;
            btnCCUPaqueteSeleccion.BackColor = cConfig.cCUPaqueteSeleccion;
            btnCCUPaqueteRelleno.BackColor = cConfig.cCUPaqueteRelleno;
            btnCCUActorNormal.BackColor = cConfig.cCUActorNormal;
            btnCCUActorSeleccion.BackColor = cConfig.cCUActorSeleccion;
            btnCCUActorRelleno.BackColor = cConfig.cCUActorRelleno;
            btnCCUCasoUsoNormal.BackColor = cConfig.cCUCasoUsoNormal;
            btnCCUCasoUsoSeleccion.BackColor = cConfig.cCUCasoUsoSeleccion;
            btnCCUCasoUsoRelleno.BackColor = cConfig.cCUCasoUsoRelleno;
            btnCCURelacionNormal.BackColor = cConfig.cCURelacionNormal;
            btnCCURelacionSeleccion.BackColor = cConfig.cCURelacionSeleccion;

            fCUSubsistema = cConfig.fCUSubsistema;
            fCUTitulo = cConfig.fCUTitulo;
            fCUTexto = cConfig.fCUTexto;
            MostrarFuente(lblFCUSubsistema, fCUSubsistema);
            MostrarFuente(lblFCUTitulo, fCUTitulo);
            MostrarFuente(lblFCUTexto, fCUTexto);

            //Directorios
            tbDirProyectos.Text = cConfig.sDirProyectos;
            tbDirPlantillas.Text = cConfig.sDirPlantillas;
            tbDirInformes.Text = cConfig.sDirInformes;
            tbModeloInforme.Text = cConfig.sModeloInforme;
            tbDirAyuda.Text = cConfig.sDirAyuda;

            //Varios
            cbAutoGuardado.Checked = cConfig.bAutoGuardado;
            // Same range rule as the other NumericUpDown assignments: an interval outside the
            // control's bounds throws while the dialog is being built.
            nudIntervaloAutoGuardado.Value = cConfig.iIntervaloAutoGuardado;
            cbMostrarAsistente.Checked = cConfig.bMostrarAsistente;

            //Repositorio de plantillas
            tbRepositorioURL.Text = cConfig.sRepositorioURL;
            tbRepositorioUsuario.Text = cConfig.sRepositorioUsuario;
            tbRepositorioClave.Text = cConfig.sRepositorioClave;
        }

        /// <summary>
        /// Pasa los valores de los controles a la copia de la configuración
        /// </summary>
        private void LeerConfiguracion()
        {
            //Diagrama de clases
            cConfig.bDMostrarRejilla = cbDMostrarRejilla.Checked;
            // Los mínimos de 1 de las rejillas y desplazamientos los ponen los controles:
            // DibujarRejilla avanza de iTamRejilla en iTamRejilla.
            cConfig.iDTamRejilla = (int)Math.Round(nudDTamRejilla.Value, MidpointRounding.AwayFromZero);
            // The decimal Value is rounded halves away from zero: 7.5 gives 8 and 6.5 gives 7,
            // where Math.Round's default banker's rounding would give 8 and 6.
            cConfig.iDDesplazamiento = (int)Math.Round(nudDDesplazamiento.Value, MidpointRounding.AwayFromZero);
            cConfig.bDMostrarContenedor = cbDMostrarContenedor.Checked;
            cConfig.bDAjustar = cbDAjustar.Checked;

            // A button whose color dialog was cancelled still carries the color
            // MostrarConfiguracion put there, so that setting comes back as it was.
            cConfig.cDTexto = btnCDTexto.BackColor;
            cConfig.cDClaseNormal = btnCDClaseNormal.BackColor;
            cConfig.cDClaseSeleccion = btnCDClaseSeleccion.BackColor;
            cConfig.cDClaseRelleno = btnCDClaseRelleno.BackColor;
            cConfig.cDRelacionNormal = btnCDRelacionNormal.BackColor;
            cConfig.cDRelacionSeleccion = btnCDRelacionSeleccion.BackColor;
            cConfig.cDRelacionNariaNormal = btnCDRelacionNariaNormal.BackColor;
            cConfig.cDRelacionNariaSeleccion = btnCDRelacionNariaSeleccion.BackColor;
            cConfig.cDRelacionNariaRelleno = btnCDRelacionNariaRelleno.BackColor;

            // These fields were either set in MostrarConfiguracion or replaced through
            // ElegirFuente by ref, so they hold the latest accepted pick.
            cConfig.fDTitulo = fDTitulo;
            cConfig.fDTexto = fDTexto;

            //Diagrama de casos de uso
            cConfig.bCUMostrarRejilla = cbCUMostrarRejilla.Checked;
            // Rounded the same way as the class diagram values, e.g. 12.5 becomes 13.
            cConfig.iCUTamRejilla = (int)Math.Round(nudCUTamRejilla.Value, MidpointRounding.AwayFromZero);
            cConfig.iCUDesplazamiento = (int)Math.Round(nudCUDesplazamiento.Value, MidpointRounding.AwayFromZero);

            cConfig.cCUTexto = btnCCUTexto.BackColor;
            cConfig.cCUPaqueteNormal = btnCCUPaqueteNormal.BackColor;
            cConfig.cCUPaqueteSeleccion = btnCCUPaqueteSeleccion.BackColor;
            cConfig.cCUPaqueteRelleno = btnCCUPaqueteRelleno.BackColor;
            cConfig.cCUActorNormal = btnCCUActorNormal.BackColor;
            cConfig.cCUActorSeleccion = btnCCUActorSeleccion.BackColor;
            cConfig.cCUActorRelleno = btnCCUActorRelleno.BackColor;
            cConfig.cCUCasoUsoNormal = btnCCUCasoUsoNormal.BackColor;
            cConfig.cCUCasoUsoSeleccion = btnCCUCasoUsoSeleccion.BackColor;
            cConfig.cCUCasoUsoRelleno = btnCCUCasoUsoRelleno.BackColor;
            cConfig.cCURelacionNormal = btnCCURelacionNormal.BackColor;
            cConfig.cCURelacionSeleccion = btnCCURelacionSeleccion.BackColor;

            cConfig.fCUSubsistema = fCUSubsistema;
            cConfig.fCUTitulo = fCUTitulo;
            cConfig.fCUTexto = fCUTexto;

            //Directorios
            cConfig.sDirProyectos = tbDirProyectos.Text;
            cConfig.sDirPlantillas = tbDirPlantillas.Text;
            cConfig.sDirInformes = tbDirInformes.Text;
            cConfig.sModeloInforme = tbModeloInforme.Text;
            cConfig.sDirAyuda = tbDirAyuda.Text;

            //Varios
            cConfig.bAutoGuardado = cbAutoGuardado.Checked;
            // El intervalo va de 1 a 35791 minutos: Timer.Interval recibe minutos * 60000 en un int.
            cConfig.iIntervaloAutoGuardado = (int)Math.Round(nudIntervaloAutoGuardado.Value, MidpointRounding.AwayFromZero);
            cConfig.bMostrarAsistente = cbMostrarAsistente.Checked;

            //Repositorio de plantillas
            cConfig.sRepositorioURL = tbRepositorioURL.Text;
            cConfig.sRepositorioUsuario = tbRepositorioUsuario.Text;
            // Copied as typed, with no trimming, like the other text boxes.
            cConfig.sRepositorioClave = tbRepositorioClave.Text;
        }

        /// <summary>
        /// Todos los botones de color: el color es el de fondo del propio botón
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            // The cast requires every control wired to this handler to be a Button; any other
            // sender throws InvalidCastException.
            Button btnColor = (Button)sender;
            // Preloads the dialog with the button's current color, so it opens on the stored
            // value.
            cdColor.Color = btnColor.BackColor;
            if (cdColor.ShowDialog() == DialogResult.OK)
            {
                // Only OK changes the color; cancelling leaves the button, and so the later saved
                // value, as before.
                btnColor.BackColor = cdColor.Color;
            }
        }

        private void btnFDTitulo_Click(object sender, EventArgs e)
        {
            // Passing the field by ref lets ElegirFuente replace fDTitulo itself. By value, only a
            // local reference would change, and LeerConfiguracion would save the old font.
            ElegirFuente(ref fDTitulo, lblFDTitulo);
        }

        private void btnFDTexto_Click(object sender, EventArgs e)
        {
            ElegirFuente(ref fDTexto, lblFDTexto);
        }

        private void btnFCUSubsistema_Click(object sender, EventArgs e)
        {
            ElegirFuente(ref fCUSubsistema, lblFCUSubsistema);
        }

        private void btnFCUTitulo_Click(object sender, EventArgs e)
        {
            ElegirFuente(ref fCUTitulo, lblFCUTitulo);
        }

        private void btnFCUTexto_Click(object sender, EventArgs e)
        {
            ElegirFuente(ref fCUTexto, lblFCUTexto);
        }

        private void btnDirProyectos_Click(object sender, EventArgs e)
        {
            // The chosen folder goes straight into the text box; LeerConfiguracion picks it up
            // from there on Aceptar.
            ElegirCarpeta(tbDirProyectos);
        }

        private void btnDirPlantillas_Click(object sender, EventArgs e)
        {
            ElegirCarpeta(tbDirPlantillas);
        }

        private void btnDirInformes_Click(object sender, EventArgs e)
        {
            ElegirCarpeta(tbDirInformes);
        }

        private void btnDirAyuda_Click(object sender, EventArgs e)
        {
            ElegirCarpeta(tbDirAyuda);
        }

        private void btnModeloInforme_Click(object sender, EventArgs e)
        {
            // Starts the file dialog on the current path. On cancel the text box is left as it
            // was.
            ofdModeloInforme.FileName = tbModeloInforme.Text;
            if (ofdModeloInforme.ShowDialog() == DialogResult.OK)
            {
                tbModeloInforme.Text = ofdModeloInforme.FileName;
            }
        }

        /// <summary>
        /// Muestra el diálogo de fuentes y guarda la elegida
        /// </summary>
        /// <param name="fFuente">Fuente a cambiar</param>
        /// <param name="lblFuente">Etiqueta que la muestra</param>
        private void ElegirFuente(ref Font fFuente, Label lblFuente)
        {
            // SET.cfg solo guarda la familia y el tamaño entero; el estilo elegido se pierde al
            // volver a abrir el programa.
            fdFuente.Font = fFuente;
            // On cancel neither the field nor the label changes.
            if (fdFuente.ShowDialog() == DialogResult.OK)
            {
                // Assigns through the ref parameter, replacing the caller's field with the
                // dialog's Font, style included.
                fFuente = fdFuente.Font;
                MostrarFuente(lblFuente, fFuente);
            }
        }

        private void MostrarFuente(Label lblFuente, Font fFuente)
        {
            // Size.ToString uses the current culture. A 9.75 pt Arial shows "Arial, 9.75 pt", or
            // "Arial, 9,75 pt" where the comma is the decimal separator.
            lblFuente.Text = fFuente.Name + ", " + fFuente.Size.ToString() + " pt";
        }

        /// <summary>
        /// Muestra el diálogo de carpetas y escribe la elegida en el cuadro de texto
        /// </summary>
        private void ElegirCarpeta(TextBox tbCarpeta)
        {
            // Opens the folder browser on the path already in the box.
            fbdCarpeta.SelectedPath = tbCarpeta.Text;
            if (fbdCarpeta.ShowDialog() == DialogResult.OK)
            {
                // Only OK writes back, so a cancelled browse keeps the earlier text.
                tbCarpeta.Text = fbdCarpeta.SelectedPath;
            }
        }
    }
}
