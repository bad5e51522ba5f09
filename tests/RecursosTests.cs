/*
 * Checks that the modelling assistant and the main form load their resources. The default
 * configuration is set first through the internal FicheroConfiguracion; then the assistant's
 * element image list and the main form's tree image stream are read.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace SET.Tests
{
    public class RecursosTests
    {
        [Fact]
        public void AsistenteYMenuPrincipalCarganSusRecursos()
        {
            // Como CargarConfiguracion del formulario principal sin SET.cfg: valores por defecto.
            Assembly asm = typeof(AsistenteModelado).Assembly;
            Type tFichero = asm.GetType("SET.FicheroConfiguracion");
            object fcConfig = Activator.CreateInstance(tFichero);
            // FicheroConfiguracion, created without arguments and never opened, supplies the
            // configuration that becomes Global.cConfig before the assistant is built.
            Global.cConfig = (Configuracion)tFichero.GetMethod("getConfiguracion").Invoke(fcConfig, null);

            // Como CrearAsistente: lee SET.AsistenteModelado.resources y Properties.Resources.
            using (AsistenteModelado asistente = new AsistenteModelado(new Proyecto()))
            {
                ImageList ilElementos = (ImageList)typeof(AsistenteModelado)
                    .GetField("ilElementos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(asistente);
                Assert.True(ilElementos.Images.Count >= 6);
            }

            // frmPrincipal aún no se compila: se lee su .resources directamente.
            ResourceManager rm = new ResourceManager("SET.frmPrincipal", asm);
            ImageList ilModeloArbol = new ImageList();
            ilModeloArbol.ImageStream = (ImageListStreamer)rm.GetObject("ilModeloArbol.ImageStream");
            Assert.True(ilModeloArbol.Images.Count >= 19);
            // Index 18 is the nineteenth image, so naming it throws if the list holds fewer.
            ilModeloArbol.Images.SetKeyName(18, "rel_n.bmp");
        }
    }
}
