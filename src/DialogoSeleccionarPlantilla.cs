/*
 * Lets the user choose a template either from the local templates directory or from a remote
 * repository web service, then opens it and shows its details. The dialog only returns OK once a
 * template has been loaded. On Load, local *.stp files are listed, with each item's Tag holding
 * its full path. Conectar chains three asynchronous steps: check the credentials, register the
 * login, then fetch the list of names. Those names are added with a null Tag, which marks them as
 * repository items. Selecting a repository item downloads it into sDirPlantillas and then opens it
 * from disk like a local file. The caller must assign the three delegates before showing the
 * dialog, because the handlers call them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SET.SrvWebPlantillas;

namespace SET
{
    public partial class DialogoSeleccionarPlantilla : Form
    {
        /// <summary>
        /// Delegados asignados por el llamador después de construir el diálogo
        /// </summary>
        public dlgtEscribirConsola EscribirConsola;
        public dlgtEscribirEstado EscribirEstado;
        /// <summary>
        /// Receives the configuration with the new repository credentials after a login that used
        /// different ones.
        /// </summary>
        public dlgtActualizarConfiguracion ActualizarConfiguracion;

        /// <summary>
        /// Web service proxy; its Completed events drive each step of the repository flow.
        /// </summary>
        private ServicioWebPlantillas swPlantillas;
        /// <summary>
        /// Template currently shown; it is set only through MostrarPlantilla.
        /// </summary>
        private Plantilla pPlantilla;
        /// <summary>
        /// Repository name of the shown template, or "" when it came from a local file;
        /// btnAceptar_Click uses it to decide whether to register the choice.
        /// </summary>
        private string sPlantillaRepositorio;
        /// <summary>
        /// Captured when Conectar is pressed, so later edits of the text boxes do not change the
        /// pending calls or the stored credentials.
        /// </summary>
        private string sUsuario;
        private string sClave;

        /// <summary>
        /// Indexed by the integer value of a model state; for example, state value 2 shows
        /// "Elaborado".
        /// </summary>
        private static readonly string[] sEstadosModelo = { "En blanco", "Planteado", "Elaborado", "Completo" };

        public DialogoSeleccionarPlantilla()
        {
            InitializeComponent();
            pPlantilla = null;
            sPlantillaRepositorio = "";
            // Clears every detail field and disables Aceptar before anything is selected.
            MostrarPlantilla(null);
            // La URL del servicio es la del repositorio de las preferencias (SET.cfg)
            swPlantillas = new ServicioWebPlantillas();
            swPlantillas.Url = Global.cConfig.sRepositorioURL;
            // Each handler runs when its matching asynchronous call completes.
            swPlantillas.VerificarCredencialesCompleted += new VerificarCredencialesCompletedEventHandler(swPlantillas_VerificarCredencialesCompleted);
            swPlantillas.ListadoPlantillasCompleted += new ListadoPlantillasCompletedEventHandler(swPlantillas_ListadoPlantillasCompleted);
            swPlantillas.CargarPlantillaCompleted += new CargarPlantillaCompletedEventHandler(swPlantillas_CargarPlantillaCompleted);
        }

        /// <summary>
        /// La plantilla cargada; el diálogo sólo devuelve OK cuando hay una.
        /// </summary>
        public Plantilla getPlantilla()
        {
            return pPlantilla;
        }

        private void DialogoSeleccionarPlantilla_Load(object sender, EventArgs e)
        {
            tbUsuario.Text = Global.cConfig.sRepositorioUsuario;
            tbClave.Text = Global.cConfig.sRepositorioClave;

            // Plantillas locales
            if (Directory.Exists(Global.cConfig.sDirPlantillas))
            {
                string[] sFicheros = Directory.GetFiles(Global.cConfig.sDirPlantillas, "*.stp");
                // All paths share one directory, so sorting by full path sorts the list by file
                // name.
                Array.Sort(sFicheros);
                foreach (string sFichero in sFicheros)
                {
                    ListViewItem lviPlantilla = new ListViewItem(Path.GetFileName(sFichero));
                    lviPlantilla.SubItems.Add("Local");
                    // A non-null Tag marks the item as local; repository items keep Tag null.
                    lviPlantilla.Tag = sFichero;
                    lvPlantillas.Items.Add(lviPlantilla);
                }
            }
        }

        private void lvPlantillas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the shown template first, so Aceptar stays disabled after a failed open or
            // while a download is pending.
            MostrarPlantilla(null);
            if (lvPlantillas.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem lviPlantilla = lvPlantillas.SelectedItems[0];
            if (lviPlantilla.Tag != null)
            {
                CargarFichero((string)lviPlantilla.Tag, "");
            }
            else
            {
                // Plantilla del repositorio: se descarga y después se abre desde sDirPlantillas
                lvPlantillas.Enabled = false;
                btnConectar.Enabled = false;
                EscribirEstado("Descargando la plantilla '" + lviPlantilla.Text + "' del repositorio...");
                // The name is also passed as the user state, so
                // swPlantillas_CargarPlantillaCompleted can recover it.
                swPlantillas.CargarPlantillaAsync(lviPlantilla.Text, lviPlantilla.Text);
            }
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            // Quita las plantillas del repositorio de una conexión anterior
            for (int i = lvPlantillas.Items.Count - 1; i >= 0; i--)
            {
                if (lvPlantillas.Items[i].Tag == null)
                {
                    lvPlantillas.Items.RemoveAt(i);
                }
            }
            sUsuario = tbUsuario.Text;
            sClave = tbClave.Text;
            // Conectar stays disabled until the list arrives or an error is reported.
            btnConectar.Enabled = false;
            EscribirEstado("Conectando con el repositorio de plantillas...");
            swPlantillas.VerificarCredencialesAsync(sUsuario, sClave);
        }

        private void swPlantillas_VerificarCredencialesCompleted(object sender, VerificarCredencialesCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ErrorRepositorio("No se ha podido conectar con el repositorio de plantillas: " + e.Error.Message);
                return;
            }
            try
            {
                // A false result means the credentials were rejected. Throwing sends that case
                // through the same catch as a failure of RegistrarLogin.
                if (!e.Result)
                {
                    throw new ExcepcionCredenciales("El repositorio de plantillas no acepta el usuario '" + sUsuario + "' con la clave indicada");
                }
                swPlantillas.RegistrarLogin(sUsuario);
            }
            catch (Exception ex)
            {
                // Credenciales rechazadas (ExcepcionCredenciales) o fallo al registrar el login
                ErrorRepositorio(ex.Message);
                return;
            }

            // Credenciales aceptadas: se guardan si han cambiado
            if (sUsuario != Global.cConfig.sRepositorioUsuario || sClave != Global.cConfig.sRepositorioClave)
            {
                Configuracion cConfig = Global.cConfig;
                cConfig.sRepositorioUsuario = sUsuario;
                cConfig.sRepositorioClave = sClave;
                ActualizarConfiguracion(cConfig);
            }
            EscribirEstado("Obteniendo el listado de plantillas del repositorio...");
            swPlantillas.ListadoPlantillasAsync();
        }

        private void swPlantillas_ListadoPlantillasCompleted(object sender, ListadoPlantillasCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ErrorRepositorio("No se ha podido obtener el listado del repositorio de plantillas: " + e.Error.Message);
                return;
            }
            // The repository entries from any earlier connection were removed in
            // btnConectar_Click, so names are not duplicated across connections.
            foreach (string sNombre in e.Result)
            {
                ListViewItem lviPlantilla = new ListViewItem(sNombre);
                lviPlantilla.SubItems.Add("Repositorio");
                lvPlantillas.Items.Add(lviPlantilla);
            }
            btnConectar.Enabled = true;
            // For example, a list of 3 names shows "Plantillas en el repositorio: 3".
            EscribirEstado("Plantillas en el repositorio: " + e.Result.Length);
        }

        private void swPlantillas_CargarPlantillaCompleted(object sender, CargarPlantillaCompletedEventArgs e)
        {
            string sNombre = (string)e.UserState;
            // The download is saved under its repository name inside sDirPlantillas, replacing any
            // existing file with that name.
            string sFichero = Path.Combine(Global.cConfig.sDirPlantillas, sNombre);

            if (e.Error != null)
            {
                ErrorRepositorio("No se ha podido descargar la plantilla '" + sNombre + "': " + e.Error.Message);
                return;
            }
            try
            {
                // CreateDirectory does nothing if the directory already exists.
                Directory.CreateDirectory(Global.cConfig.sDirPlantillas);
                File.WriteAllBytes(sFichero, e.Result);
            }
            catch (Exception ex)
            {
                ErrorRepositorio("No se ha podido guardar la plantilla '" + sFichero + "': " + ex.Message);
                return;
            }
            lvPlantillas.Enabled = true;
            btnConectar.Enabled = true;
            EscribirEstado("Plantilla '" + sNombre + "' descargada");
            // Passing the repository name makes btnAceptar_Click register this choice.
            CargarFichero(sFichero, sNombre);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Guard for the case with no template loaded, even though the button is disabled then.
            if (pPlantilla == null)
            {
                return;
            }
            // Registra en el repositorio la elección de una de sus plantillas
            if (sPlantillaRepositorio != "")
            {
                try
                {
                    // A failure here is only written to the console; the dialog still returns OK.
                    swPlantillas.RegistrarSeleccionPlantilla(sUsuario, sPlantillaRepositorio);
                }
                catch (Exception ex)
                {
                    EscribirConsola("[Error] " + ex.Message);
                }
            }
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Abre una plantilla; si falla, FicheroPlantilla ya lo notifica en consola y con un mensaje.
        /// </summary>
        private void CargarFichero(string sFichero, string sNombreRepositorio)
        {
            // Loads into a new object, so a failed open changes neither the shown template nor
            // sPlantillaRepositorio.
            Plantilla pNueva = new Plantilla();
            FicheroPlantilla fpPlantilla = new FicheroPlantilla(sFichero, pNueva);
            fpPlantilla.EscribirConsola = EscribirConsola;
            if (fpPlantilla.Abrir())
            {
                sPlantillaRepositorio = sNombreRepositorio;
                MostrarPlantilla(pNueva);
            }
        }

        private void MostrarPlantilla(Plantilla pMostrar)
        {
            pPlantilla = pMostrar;
            // Aceptar is enabled exactly when a template is shown.
            btnAceptar.Enabled = (pPlantilla != null);
            if (pPlantilla == null)
            {
                lblNombre.Text = lblAutor.Text = lblFecha.Text = lblVersion.Text = "";
                tbDescripcion.Text = tbEnunciado.Text = "";
                lblEstadoDominio.Text = lblEstadoCasosUso.Text = "";
                return;
            }
            lblNombre.Text = pPlantilla.getNombre();
            lblAutor.Text = pPlantilla.getAutor();
            lblFecha.Text = pPlantilla.getFechaCreacion();
            lblVersion.Text = pPlantilla.getVersion();
            tbDescripcion.Text = pPlantilla.getDescripcion();
            tbEnunciado.Text = pPlantilla.getEnunciado();
            // The state enum is cast to int and used as an index into sEstadosModelo.
            lblEstadoDominio.Text = sEstadosModelo[(int)pPlantilla.getEstadoModeloDominio()];
            lblEstadoCasosUso.Text = sEstadosModelo[(int)pPlantilla.getEstadoModeloCasosUso()];
        }

        /// <summary>
        /// Reports the message to the console and the status bar, then re-enables the controls that
        /// were disabled before each asynchronous call.
        /// </summary>
        private void ErrorRepositorio(string sMensaje)
        {
            EscribirConsola("[Error] " + sMensaje);
            EscribirEstado(sMensaje);
            lvPlantillas.Enabled = true;
            btnConectar.Enabled = true;
        }
    }
}
