/*
 * Keeps the program settings in a Configuracion object and moves them to and from a binary file
 * named SET.cfg in the application's startup folder. Guardar writes a header tag followed by the
 * settings in a fixed order, using GuardarColor, GuardarFuente and GuardarClave for colors, fonts
 * and the repository password, and Abrir reads the same sequence back with LeerColor, LeerFuente
 * and LeerClave, so both lists must be changed together. Errors inside the read or write block are
 * reported through the inherited EscribirConsola delegate and become a false result. Any field a
 * failed read does not reach keeps the value cConfig already held, such as a default from
 * ValoresPorDefecto.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;

namespace SET
{
    class FicheroConfiguracion : Fichero
    {
        /// <summary>
        /// Settings object that ValoresPorDefecto and Abrir fill in and Guardar serializes.
        /// </summary>
        private Configuracion cConfig;

        /// <summary>
        /// Starting from defaults means a missing or unreadable SET.cfg still leaves usable
        /// settings after a failed Abrir.
        /// </summary>
        public FicheroConfiguracion()
        {
            cConfig = new Configuracion();
            ValoresPorDefecto();
        }

        /// <summary>
        /// Wraps an existing Configuracion without resetting it, so a later failed Abrir leaves its
        /// fields at whatever values they already had.
        /// </summary>
        public FicheroConfiguracion(Configuracion Config)
        {
            cConfig = Config;
        }

        /// <summary>
        /// Inicializa las variables de configuración por defecto
        /// </summary>
        public void ValoresPorDefecto()
        {
            //Preferencias de dibujado
            cConfig.bDMostrarRejilla = true;
            cConfig.iDTamRejilla = 20;
            cConfig.iDDesplazamiento = 1;
            cConfig.bDMostrarContenedor = true;
            cConfig.bDAjustar = true;

            //Colores
            cConfig.cDTexto = Color.Black;
            cConfig.cDClaseNormal = Color.Black;
            cConfig.cDClaseSeleccion = Color.Yellow;
            cConfig.cDClaseRelleno = Color.SkyBlue;
            cConfig.cDRelacionNormal = Color.Black;
            cConfig.cDRelacionSeleccion = Color.Red;
            cConfig.cDRelacionNariaNormal = Color.Black;
            cConfig.cDRelacionNariaSeleccion = Color.Red;
            cConfig.cDRelacionNariaRelleno = Color.LightGray;

            //Fuentes
            cConfig.fDTitulo = new Font("Arial", CTE.TL_TITULO);
            cConfig.fDTexto = new Font("Arial", CTE.TL_TEXTO);

            //Preferencias del dibujado de casos de uso
            cConfig.bCUMostrarRejilla = false;
            cConfig.iCUTamRejilla = 20;
            cConfig.iCUDesplazamiento = 1;

            //Colores
            cConfig.cCUTexto = Color.Black;

            cConfig.cCUPaqueteNormal = Color.Black;
            cConfig.cCUPaqueteSeleccion = Color.Blue;
            cConfig.cCUPaqueteRelleno = Color.GhostWhite;

            cConfig.cCUActorNormal = Color.Black;
            cConfig.cCUActorSeleccion = Color.Red;
            cConfig.cCUActorRelleno = Color.Coral;

            cConfig.cCUCasoUsoNormal = Color.Black;
            cConfig.cCUCasoUsoSeleccion = Color.Blue;
            cConfig.cCUCasoUsoRelleno = Color.LightGreen;

            cConfig.cCURelacionNormal = Color.Black;
            cConfig.cCURelacionSeleccion = Color.Red;

            //Fuentes
            cConfig.fCUSubsistema = new Font("Arial", CTE.TL_SISTEMA);
            cConfig.fCUTitulo = new Font("Arial", CTE.TL_TITULO);
            cConfig.fCUTexto = new Font("Arial", CTE.TL_TEXTO);

            //Parámetros
            cConfig.sDirProyectos = Application.StartupPath + "\\Proyectos";
            cConfig.sDirPlantillas = Application.StartupPath + "\\Plantillas";
            cConfig.sDirInformes = Application.StartupPath + "\\Informes";
            cConfig.sModeloInforme = "";
            cConfig.sDirAyuda = Application.StartupPath + "\\Ayuda";
            cConfig.bAutoGuardado = false;
            cConfig.iIntervaloAutoGuardado = 10;
            cConfig.bMostrarAsistente = true;
            cConfig.sRepositorioURL = CTE.REPOSITORIO_URL;
            cConfig.sRepositorioUsuario = "";
            cConfig.sRepositorioClave = "";
        }

        /// <summary>
        /// Lee la configuración del programa
        /// </summary>
        public override bool Abrir()
        {
            // Declared outside the try so the catch can close a stream that opened before the
            // failure.
            FileStream fsEntrada = null;
            try
            {
                // FileMode.Open throws when SET.cfg does not exist; the catch turns that into a
                // false result with cConfig untouched.
                fsEntrada = new FileStream(Application.StartupPath + "\\SET.cfg", FileMode.Open, FileAccess.Read);
                BinaryReader brDatos = new BinaryReader(fsEntrada);
                // ReadString reads a length-prefixed UTF-8 string, matching
                // BinaryWriter.Write(string) in Guardar; the tag "SETv1.10" takes 9 bytes, one
                // length byte plus eight characters.
                string sCabecera = brDatos.ReadString();

                // Any other tag is rejected before a single setting is changed.
                if (sCabecera != "SETv1.10")
                {
                    // Thrown only to reach the shared catch below, which closes the stream, logs
                    // and returns false; the message is the default one from System.Exception.
                    throw new ExcepcionFormato();
                }

                //Preferencias de dibujado
                cConfig.bDMostrarRejilla = brDatos.ReadBoolean();
                // A truncated file makes one of these reads throw EndOfStreamException; fields
                // assigned before that point keep the values already read from the file.
                cConfig.iDTamRejilla = brDatos.ReadInt32();
                cConfig.iDDesplazamiento = brDatos.ReadInt32();
                cConfig.bDMostrarContenedor = brDatos.ReadBoolean();
                cConfig.bDAjustar = brDatos.ReadBoolean();

                //Colores
                cConfig.cDTexto = LeerColor(brDatos);
                // Each color takes three Int32 values, 12 bytes, in the order GuardarColor wrote
                // them.
                cConfig.cDClaseNormal = LeerColor(brDatos);
                cConfig.cDClaseSeleccion = LeerColor(brDatos);
                cConfig.cDClaseRelleno = LeerColor(brDatos);
                cConfig.cDRelacionNormal = LeerColor(brDatos);
                cConfig.cDRelacionSeleccion = LeerColor(brDatos);
                cConfig.cDRelacionNariaNormal = LeerColor(brDatos);
                cConfig.cDRelacionNariaSeleccion = LeerColor(brDatos);
                cConfig.cDRelacionNariaRelleno = LeerColor(brDatos);

                //Fuentes
                cConfig.fDTitulo = LeerFuente(brDatos);
                cConfig.fDTexto = LeerFuente(brDatos);

                //Preferencias del dibujado de casos de uso
                cConfig.bCUMostrarRejilla = brDatos.ReadBoolean();
                cConfig.iCUTamRejilla = brDatos.ReadInt32();
                cConfig.iCUDesplazamiento = brDatos.ReadInt32();

                //Colores
                cConfig.cCUTexto = LeerColor(brDatos);

                cConfig.cCUPaqueteNormal = LeerColor(brDatos);
                cConfig.cCUPaqueteSeleccion = LeerColor(brDatos);
                cConfig.cCUPaqueteRelleno = LeerColor(brDatos);

                cConfig.cCUActorNormal = LeerColor(brDatos);
                cConfig.cCUActorSeleccion = LeerColor(brDatos);
                cConfig.cCUActorRelleno = LeerColor(brDatos);

                cConfig.cCUCasoUsoNormal = LeerColor(brDatos);
                cConfig.cCUCasoUsoSeleccion = LeerColor(brDatos);
                cConfig.cCUCasoUsoRelleno = LeerColor(brDatos);

                cConfig.cCURelacionNormal = LeerColor(brDatos);
                cConfig.cCURelacionSeleccion = LeerColor(brDatos);

                //Fuentes
                cConfig.fCUSubsistema = LeerFuente(brDatos);
                cConfig.fCUTitulo = LeerFuente(brDatos);
                cConfig.fCUTexto = LeerFuente(brDatos);

                //Parámetros
                cConfig.sDirProyectos = brDatos.ReadString();
                cConfig.sDirPlantillas = brDatos.ReadString();
                cConfig.sDirInformes = brDatos.ReadString();
                cConfig.sModeloInforme = brDatos.ReadString();
                cConfig.sDirAyuda = brDatos.ReadString();
                cConfig.bAutoGuardado = brDatos.ReadBoolean();
                cConfig.iIntervaloAutoGuardado = brDatos.ReadInt32();
                cConfig.bMostrarAsistente = brDatos.ReadBoolean();
                cConfig.sRepositorioURL = brDatos.ReadString();
                cConfig.sRepositorioUsuario = brDatos.ReadString();
                // Read through LeerClave because Guardar stores this field encrypted and
                // Base64-encoded rather than as the raw text.
                cConfig.sRepositorioClave = LeerClave(brDatos);
            }
            catch (Exception ex)
            {
                // The stream is still null if the FileStream constructor itself threw, for example
                // when the file is missing.
                if (fsEntrada != null)
                {
                    fsEntrada.Close();
                }
                // Precondition: EscribirConsola, inherited from Fichero where it starts as null,
                // must be assigned before Abrir is called, because this error path invokes it
                // directly.
                EscribirConsola("[Error] " + ex.Message);
                return false;
            }
            // Closing the FileStream also releases the file for the BinaryReader built on it.
            fsEntrada.Close();
            return true;
        }

        /// <summary>
        /// Guarda la configuración del programa
        /// </summary>
        public override bool Guardar()
        {
            // Stays null until the FileStream constructor succeeds, so the catch can tell whether
            // there is a stream to close.
            FileStream fsSalida = null;
            BinaryWriter bwDatos;

            // The trailing backslash lets file names be appended directly, unlike the directory
            // defaults.
            string sDirectorioApp = Application.StartupPath + "\\";

            try
            {
                // Writing goes to SET.tmp first and SET.cfg is replaced only after the whole write
                // succeeds, so a failure part way leaves the previous configuration file intact;
                // FileMode.Create truncates any leftover SET.tmp.
                fsSalida = new FileStream(sDirectorioApp + "SET.tmp", FileMode.Create, FileAccess.Write);
                bwDatos = new BinaryWriter(fsSalida);

                // This tag must match the one Abrir compares against; it is the only layout
                // marker, so any change to the field order below has to be mirrored in Abrir.
                bwDatos.Write("SETv1.10");

                //Preferencias de dibujado
                bwDatos.Write(cConfig.bDMostrarRejilla);
                bwDatos.Write(cConfig.iDTamRejilla);
                bwDatos.Write(cConfig.iDDesplazamiento);
                bwDatos.Write(cConfig.bDMostrarContenedor);
                bwDatos.Write(cConfig.bDAjustar);

                //Colores
                GuardarColor(bwDatos, cConfig.cDTexto);
                GuardarColor(bwDatos, cConfig.cDClaseNormal);
                GuardarColor(bwDatos, cConfig.cDClaseSeleccion);
                GuardarColor(bwDatos, cConfig.cDClaseRelleno);
                GuardarColor(bwDatos, cConfig.cDRelacionNormal);
                GuardarColor(bwDatos, cConfig.cDRelacionSeleccion);
                GuardarColor(bwDatos, cConfig.cDRelacionNariaNormal);
                GuardarColor(bwDatos, cConfig.cDRelacionNariaSeleccion);
                GuardarColor(bwDatos, cConfig.cDRelacionNariaRelleno);

                //Fuentes
                GuardarFuente(bwDatos, cConfig.fDTitulo);
                GuardarFuente(bwDatos, cConfig.fDTexto);

                //Preferencias del dibujado de casos de uso
                bwDatos.Write(cConfig.bCUMostrarRejilla);
                bwDatos.Write(cConfig.iCUTamRejilla);
                bwDatos.Write(cConfig.iCUDesplazamiento);

                //Colores
                GuardarColor(bwDatos, cConfig.cCUTexto);

                GuardarColor(bwDatos, cConfig.cCUPaqueteNormal);
                GuardarColor(bwDatos, cConfig.cCUPaqueteSeleccion);
                GuardarColor(bwDatos, cConfig.cCUPaqueteRelleno);

                GuardarColor(bwDatos, cConfig.cCUActorNormal);
                GuardarColor(bwDatos, cConfig.cCUActorSeleccion);
                GuardarColor(bwDatos, cConfig.cCUActorRelleno);

                GuardarColor(bwDatos, cConfig.cCUCasoUsoNormal);
                GuardarColor(bwDatos, cConfig.cCUCasoUsoSeleccion);
                GuardarColor(bwDatos, cConfig.cCUCasoUsoRelleno);

                GuardarColor(bwDatos, cConfig.cCURelacionNormal);
                GuardarColor(bwDatos, cConfig.cCURelacionSeleccion);

                //Fuentes
                GuardarFuente(bwDatos, cConfig.fCUSubsistema);
                GuardarFuente(bwDatos, cConfig.fCUTitulo);
                GuardarFuente(bwDatos, cConfig.fCUTexto);

                //Parámetros
                bwDatos.Write(cConfig.sDirProyectos);
                bwDatos.Write(cConfig.sDirPlantillas);
                bwDatos.Write(cConfig.sDirInformes);
                bwDatos.Write(cConfig.sModeloInforme);
                bwDatos.Write(cConfig.sDirAyuda);
                bwDatos.Write(cConfig.bAutoGuardado);
                bwDatos.Write(cConfig.iIntervaloAutoGuardado);
                bwDatos.Write(cConfig.bMostrarAsistente);
                bwDatos.Write(cConfig.sRepositorioURL);
                bwDatos.Write(cConfig.sRepositorioUsuario);
                // Written last through GuardarClave, which stores the password encrypted for the
                // current Windows user instead of as readable text.
                GuardarClave(bwDatos, cConfig.sRepositorioClave);
            }
            catch (Exception ex)
            {
                // Closing comes before the delete below because File.Delete fails on a file that
                // an open FileStream still holds.
                if (fsSalida != null)
                {
                    fsSalida.Close();
                }
                EscribirConsola("[Error] " + ex.Message);
                // Removes the partial temporary file so that only a completely written SET.tmp is
                // ever moved over SET.cfg.
                if (File.Exists(sDirectorioApp + "SET.tmp"))
                {
                    File.Delete(sDirectorioApp + "SET.tmp");
                }
                return false;
            }
            // Closing flushes the FileStream's buffer to disk and releases the file, which
            // File.Move needs.
            fsSalida.Close();

            // File.Move throws if the destination already exists, so the old SET.cfg is deleted
            // first; these calls sit outside the try, so an error here propagates to the caller
            // instead of returning false.
            if (File.Exists(sDirectorioApp + "SET.cfg"))
            {
                File.Delete(sDirectorioApp + "SET.cfg");
            }
            File.Move(sDirectorioApp + "SET.tmp", sDirectorioApp + "SET.cfg");
            
            return true;
        }

        /// <summary>
        /// Obtiene la configuración del archivo
        /// </summary>
        /// <returns>Configuración del programa</returns>
        public Configuracion getConfiguracion()
        {
            // Returns the object ValoresPorDefecto and Abrir filled, whether or not Abrir
            // succeeded.
            return cConfig;
        }

        /// <summary>
        /// Guarda un color en una secuencia binaria
        /// </summary>
        /// <param name="bwDatos">Secuencia binaria</param>
        /// <param name="cColor">Color a guardar</param>
        private void GuardarColor(BinaryWriter bwDatos, Color cColor)
        {
            // Only red, green and blue are stored, each as an Int32 rather than a byte; alpha is
            // dropped and LeerColor rebuilds an opaque color. Color.SkyBlue, for example, is
            // written as 135, 206, 235 and comes back as an unnamed Color with those components
            // and alpha 255.
            bwDatos.Write((int)cColor.R);
            bwDatos.Write((int)cColor.G);
            bwDatos.Write((int)cColor.B);
        }

        /// <summary>
        /// Guarda una fuente en una secuencia binaria
        /// </summary>
        /// <param name="bwDatos">Secuencia binaria</param>
        /// <param name="fFuente">Fuente a guardar</param>
        private void GuardarFuente(BinaryWriter bwDatos, Font fFuente)
        {
            // The family name is written as a length-prefixed string; style and unit are not
            // stored, so a bold font comes back regular.
            bwDatos.Write(fFuente.FontFamily.Name);
            // The cast truncates the size: 9.75 is stored as 9, and LeerFuente builds the font at
            // that whole size.
            bwDatos.Write((int)fFuente.Size);
        }

        /// <summary>
        /// Guarda la contraseña del repositorio cifrada para el usuario actual
        /// </summary>
        /// <param name="bwDatos">Secuencia binaria</param>
        /// <param name="sClave">Contraseña a guardar</param>
        private void GuardarClave(BinaryWriter bwDatos, string sClave)
        {
            // The UTF-8 bytes are encrypted with DPAPI in CurrentUser scope and no extra entropy,
            // then Base64-encoded so the result fits in a BinaryWriter string; only the same
            // Windows user account can decrypt it in LeerClave.
            bwDatos.Write(Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(sClave), null, DataProtectionScope.CurrentUser)));
        }

        /// <summary>
        /// Lee la contraseña del repositorio guardada por GuardarClave
        /// </summary>
        /// <param name="brDatos">Secuencia binaria</param>
        /// <returns>Contraseña leída</returns>
        private string LeerClave(BinaryReader brDatos)
        {
            // Read as a plain string first so the raw stored text is still available if decoding
            // or decryption below fails.
            string sClave = brDatos.ReadString();
            try
            {
                // Reverses GuardarClave step by step: Base64 decode, Unprotect with the same null
                // entropy and CurrentUser scope, then UTF-8 decode. FromBase64String and Unprotect
                // both throw on text that is not a valid blob for this user, including one written
                // under another account, which sends control to the catch.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(sClave), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                // A file saved before the password was encrypted holds it in plain text.
                return sClave;
            }
        }

        /// <summary>
        /// Lee un color desde un flujo binario
        /// </summary>
        /// <param name="brDatos">Secuencia binaria</param>
        /// <returns>Color leído</returns>
        private Color LeerColor(BinaryReader brDatos)
        {
            // C# evaluates arguments left to right, so the three reads take red, green and blue in
            // the order GuardarColor wrote them; FromArgb throws ArgumentException for a value
            // outside 0 to 255, which lands in Abrir's catch.
            return Color.FromArgb(brDatos.ReadInt32(), brDatos.ReadInt32(), brDatos.ReadInt32());
        }

        /// <summary>
        /// Lee una fuente desde un flujo binario
        /// </summary>
        /// <param name="brDatos">Secuencia binaria</param>
        /// <returns>Fuente leída</returns>
        private Font LeerFuente(BinaryReader brDatos)
        {
            // Reads the family name and then the whole-number size written by GuardarFuente; the
            // int is passed as the size in points with regular style, and a stored size of 0 makes
            // the constructor throw ArgumentException, caught in Abrir.
            return new Font(brDatos.ReadString(), brDatos.ReadInt32());
        }
    }
}
