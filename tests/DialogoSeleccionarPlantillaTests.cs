/*
 * Starts a substitute template repository as a separate process, shared by every test in the class
 * through the xUnit class fixture, then drives the template selection dialog through its private
 * controls. The fixture writes Biblioteca.stp into the repository folder, compiles the stub with
 * mcs, picks a free loopback port, launches the stub with mono and blocks until it prints its
 * ready line. Each test points Global.cConfig at its own local template folder and creates the
 * dialog with Crear. Asynchronous work is awaited by pumping Windows Forms messages in Esperar,
 * and console output is captured in sConsola.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SET.Tests.Campos;

namespace SET.Tests
{
    /// <summary>
    /// Compila y arranca el sustituto del repositorio (stubs/ServidorPlantillas.cs) en 127.0.0.1,
    /// con el usuario "usuario", la clave "clave" y una plantilla Biblioteca.stp en su carpeta.
    /// </summary>
    public class ServidorPlantillasFixture : IDisposable
    {
        /// <summary>
        /// sRaiz is the temporary root that Dispose deletes whole; it holds the repository folder
        /// sCarpeta, the compiled stub and every per-test local folder.
        /// </summary>
        public readonly string sRaiz, sCarpeta, sUrl;
        private readonly Process pServidor;

        public ServidorPlantillasFixture()
        {
            // The "N" Guid format gives a unique hex-only folder name, so concurrent runs never
            // share a root.
            sRaiz = Path.Combine(Path.GetTempPath(), "set-stp-" + Guid.NewGuid().ToString("N"));
            sCarpeta = Path.Combine(sRaiz, "repositorio");
            Directory.CreateDirectory(sCarpeta);
            DialogoSeleccionarPlantillaTests.GuardarPlantilla(Path.Combine(sCarpeta, "Biblioteca.stp"));

            // The stub source is found four levels above the test output directory, so this
            // depends on the build layout.
            string sFuente = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ServidorPlantillas.cs"));
            string sExe = Path.Combine(sRaiz, "ServidorPlantillas.exe");
            Process pCompilar = Ejecutar("mcs", "-out:" + sExe + " -r:System.Xml.dll " + sFuente);
            pCompilar.WaitForExit();
            // A failed compile makes the fixture constructor throw, and with it every test in the
            // class fails.
            Assert.Equal(0, pCompilar.ExitCode);

            // Binding to port 0 lets the OS choose a free port. The listener is stopped straight
            // away so the stub can bind the same number.
            TcpListener tlLibre = new TcpListener(IPAddress.Loopback, 0);
            tlLibre.Start();
            int iPuerto = ((IPEndPoint)tlLibre.LocalEndpoint).Port;
            tlLibre.Stop();
            // The stub's arguments are port, user, password and repository folder, in that order.
            pServidor = Ejecutar("mono", sExe + " " + iPuerto + " usuario clave " + sCarpeta);
            // El servidor escribe "Escuchando en ..." cuando ya atiende peticiones
            Assert.StartsWith("Escuchando", pServidor.StandardOutput.ReadLine());
            // The URL reuses the same port; Crear stores it in the configuration as the repository
            // address.
            sUrl = "http://127.0.0.1:" + iPuerto + "/SET/stp/stp.asmx";
        }

        private static Process Ejecutar(string sPrograma, string sArgumentos)
        {
            ProcessStartInfo psi = new ProcessStartInfo(sPrograma, sArgumentos);
            // Shell execution must be off for RedirectStandardOutput to be allowed, and the
            // redirect is what lets the constructor read the ready line.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            return Process.Start(psi);
        }

        public void Dispose()
        {
            // The stub is killed and awaited before the recursive delete, because its executable
            // lives inside sRaiz.
            pServidor.Kill();
            pServidor.WaitForExit();
            Directory.Delete(sRaiz, true);
        }
    }

    public class DialogoSeleccionarPlantillaTests : IClassFixture<ServidorPlantillasFixture>, IDisposable
    {
        private readonly ServidorPlantillasFixture fServidor;
        private DialogoSeleccionarPlantilla dDialogo;
        /// <summary>
        /// Every console line written by the dialog is appended here with a trailing newline, so
        /// tests match with Contains.
        /// </summary>
        private string sConsola = "";
        /// <summary>
        /// Counts ActualizarConfiguracion calls; a rejected login must leave it at 0.
        /// </summary>
        private int iActualizaciones = 0;

        public DialogoSeleccionarPlantillaTests(ServidorPlantillasFixture f)
        {
            fServidor = f;
        }

        public void Dispose()
        {
            // xUnit builds a new test-class instance per test, so this disposes only the dialog
            // that this test created, if Crear was reached.
            if (dDialogo != null) dDialogo.Dispose();
        }

        /// <summary>
        /// Writes the same small template (two domain classes, one actor, one use case, 1200x800
        /// canvas) for both the repository and local copies. FicheroPlantilla is reached by
        /// reflection through its (path, template) constructor, and Guardar's bool result must be
        /// true.
        /// </summary>
        internal static void GuardarPlantilla(string sFichero)
        {
            Plantilla p = new Plantilla();
            p.setEnunciado("Préstamo de libros de una biblioteca");
            p.Modelo_Dominio.PaqueteNuevo("Biblioteca");
            p.Modelo_Dominio.ClaseNueva("Libro", 0);
            p.Modelo_Dominio.ClaseNueva("Socio", 0);
            p.Modelo_CasosUso.PaqueteNuevo("Sistema");
            p.Modelo_CasosUso.ActorNuevo("Socio", 0);
            p.Modelo_CasosUso.CasoUsoNuevo("Prestar libro", 0);
            p.setLienzo(1200, 800);
            Type tFichero = typeof(Plantilla).Assembly.GetType("SET.FicheroPlantilla");
            object f = Activator.CreateInstance(tFichero, sFichero, p);
            Assert.True((bool)tFichero.GetMethod("Guardar").Invoke(f, null));
        }

        /// <summary>
        /// Crea y muestra el diálogo como lo hace frmPrincipal, con una carpeta local de plantillas propia
        /// (o la dada) y la URL del repositorio en las preferencias.
        /// </summary>
        private DialogoSeleccionarPlantilla Crear(bool bPlantillaLocal, string sUrl, string sDir = null)
        {
            if (sDir == null)
            {
                // A fresh subfolder under the fixture root keeps one test's Local.stp out of
                // another's list, and it is removed along with the fixture.
                sDir = Path.Combine(fServidor.sRaiz, Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(sDir);
            }
            if (bPlantillaLocal) GuardarPlantilla(Path.Combine(sDir, "Local.stp"));
            Global.cConfig.sDirPlantillas = sDir;
            Global.cConfig.sRepositorioURL = sUrl;
            Global.cConfig.sRepositorioUsuario = "usuario";
            // The stored password is empty, so a login can only use what Conectar types into
            // tbClave.
            Global.cConfig.sRepositorioClave = "";

            // Installing a Windows Forms synchronization context on the test thread lets anything
            // posted to it run when Esperar calls Application.DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            DialogoSeleccionarPlantilla d = new DialogoSeleccionarPlantilla();
            d.EscribirConsola = delegate(string s) { sConsola += s + "\n"; };
            d.EscribirEstado = delegate(string s) { };
            // The callback swaps the new configuration into Global.cConfig, which is why
            // ClaveCorrectaListaYDescargaUnaPlantilla can read the saved password from there.
            d.ActualizarConfiguracion = delegate(Configuracion c) { Global.cConfig = c; iActualizaciones++; };
            d.Show();
            dDialogo = d;
            return d;
        }

        private static void Esperar(Func<bool> fFin)
        {
            // Polls every 10 ms for up to 30 seconds. On timeout it returns without failing, and
            // the assertions that follow report the problem.
            DateTime dtLimite = DateTime.Now.AddSeconds(30);
            while (!fFin() && DateTime.Now < dtLimite)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static int Seleccionar(ListView lv, string sOrigen)
        {
            int n = 0;
            foreach (ListViewItem lvi in lv.Items)
            {
                // SubItems[1] is the origin column. Every matching row is selected and counted, so
                // one call both selects and lets the test assert, for example, exactly one "Local"
                // row.
                if (lvi.SubItems[1].Text == sOrigen) { n++; lvi.Selected = true; }
            }
            return n;
        }

        private void Conectar(DialogoSeleccionarPlantilla d, string sClave)
        {
            Campo<TextBox>(d, "tbClave").Text = sClave;
            Button btnConectar = Campo<Button>(d, "btnConectar");
            btnConectar.PerformClick();
            // The connect button being enabled again is taken as the end of the connection
            // attempt.
            Esperar(delegate { return btnConectar.Enabled; });
        }

        [Fact]
        public void PlantillaLocalElegidaYCargada()
        {
            DialogoSeleccionarPlantilla d = Crear(true, fServidor.sUrl);
            Button btnAceptar = Campo<Button>(d, "btnAceptar");
            btnAceptar.PerformClick();
            // Pressing Aceptar before any row is selected must not close the dialog with OK.
            Assert.NotEqual(DialogResult.OK, d.DialogResult);   // sin plantilla cargada no hay OK

            Assert.Equal(1, Seleccionar(Campo<ListView>(d, "lvPlantillas"), "Local"));
            btnAceptar.PerformClick();
            Assert.Equal(DialogResult.OK, d.DialogResult);
            Assert.Equal("Préstamo de libros de una biblioteca", d.getPlantilla().getEnunciado());
            Assert.Equal(2, d.getPlantilla().Modelo_Dominio.getNumClases());
            Assert.Equal(1200, d.getPlantilla().getLienzoX());
        }

        // Generar plantilla guarda por defecto en la carpeta Plantillas que la compilación deja junto a SET.exe
        [Fact]
        public void PlantillaDeLaCarpetaPorDefectoSeLista()
        {
            // This folder is not under the fixture root, so the finally block deletes the
            // Local.stp that Crear writes there.
            string sDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/bin/Release/net48/Plantillas"));
            Assert.True(Directory.Exists(sDir));
            try
            {
                DialogoSeleccionarPlantilla d = Crear(true, fServidor.sUrl, sDir);
                Assert.Equal(1, Seleccionar(Campo<ListView>(d, "lvPlantillas"), "Local"));
            }
            finally
            {
                File.Delete(Path.Combine(sDir, "Local.stp"));
            }
        }

        [Fact]
        public void ClaveRechazadaNoListaNada()
        {
            DialogoSeleccionarPlantilla d = Crear(false, fServidor.sUrl);
            // "otra" differs from the password the stub was started with, so the login is refused.
            Conectar(d, "otra");
            Assert.Equal(0, Seleccionar(Campo<ListView>(d, "lvPlantillas"), "Repositorio"));
            Assert.Contains("[Error] El repositorio de plantillas no acepta el usuario 'usuario'", sConsola);
            Assert.Equal(0, iActualizaciones);
        }

        [Fact]
        public void ClaveCorrectaListaYDescargaUnaPlantilla()
        {
            DialogoSeleccionarPlantilla d = Crear(false, fServidor.sUrl);
            Conectar(d, "clave");
            // A successful login writes the typed password back through ActualizarConfiguracion.
            Assert.Equal("clave", Global.cConfig.sRepositorioClave);   // credenciales guardadas
            Assert.Equal(1, Seleccionar(Campo<ListView>(d, "lvPlantillas"), "Repositorio"));
            // Selecting the repository row starts the download; the test waits until a template is
            // loaded.
            Esperar(delegate { return d.getPlantilla() != null; });
            Campo<Button>(d, "btnAceptar").PerformClick();

            Assert.Equal(DialogResult.OK, d.DialogResult);
            // The downloaded copy is stored in the test's local template folder.
            Assert.True(File.Exists(Path.Combine(Global.cConfig.sDirPlantillas, "Biblioteca.stp")));
            Assert.Equal("Libro", d.getPlantilla().Modelo_Dominio.Clases[0].getNombre());
            Assert.Equal("Prestar libro", d.getPlantilla().Modelo_CasosUso.CasosUso[0].getNombre());
            // The stub writes registro.log in its repository folder; it must record both the login
            // and the selection.
            string sRegistro = File.ReadAllText(Path.Combine(fServidor.sCarpeta, "registro.log"));
            Assert.Contains("Login: usuario", sRegistro);
            Assert.Contains("Selección: usuario -> Biblioteca.stp", sRegistro);
        }

        [Fact]
        public void ServidorSinRespuestaSeNotificaYLaPlantillaLocalSigue()
        {
            // No fixture server listens on this address, so connecting fails.
            DialogoSeleccionarPlantilla d = Crear(true, "http://127.0.0.1:1/SET/stp/stp.asmx");
            Conectar(d, "clave");
            Assert.Contains("[Error] No se ha podido conectar con el repositorio de plantillas", sConsola);
            // The local list survives the failed connection, and selecting the local row still
            // loads a template.
            Assert.Equal(1, Seleccionar(Campo<ListView>(d, "lvPlantillas"), "Local"));
            Assert.NotNull(d.getPlantilla());
        }
    }
}
